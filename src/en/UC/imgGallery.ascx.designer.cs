namespace RAD.en.UC
{
    public partial class imgGallery
    {
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.DataList DataList_Group;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Label lbl_GTitle;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.DataList DataList_Gall;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_SubType;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Count_Gall_Col;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Groups;
    }
}
