namespace RAD.Dalnetra.UC
{
    public partial class DelivType
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Catg;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_CatId;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Id;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.GridView Grid_Catg;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Types;
        protected global::System.Web.UI.WebControls.TextBox Txb_Addr;
        protected global::System.Web.UI.WebControls.TextBox Txb_Price;
        protected global::System.Web.UI.WebControls.TextBox Txb_Desc;
        protected global::System.Web.UI.WebControls.GridView Grid_Catg0;
        protected global::System.Web.UI.WebControls.TextBox Txb_CatgName;
        protected global::System.Web.UI.WebControls.CheckBox ch_StatusCatg;
    }
}
