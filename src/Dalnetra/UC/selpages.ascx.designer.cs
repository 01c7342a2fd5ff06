namespace RAD.Dalnetra.UC
{
    public partial class selpages
    {
        protected global::System.Web.UI.WebControls.DropDownList Drp_Page;
        protected global::Telerik.WebControls.RadEditor RadEditor1;
        protected global::System.Web.UI.WebControls.Button Btn_InsertMenu;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Mode;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_ID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_MenuID;
    }
}
