namespace RAD.en.UC
{
    public partial class gallery
    {
        protected global::System.Web.UI.WebControls.DropDownList Drp_Groups;
        protected global::System.Web.UI.WebControls.Label lbl_List;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_SubType;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Count_Gall_Col;
    }
}
