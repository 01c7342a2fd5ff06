namespace RAD.en.UC
{
    public partial class news
    {
        protected global::System.Web.UI.WebControls.DropDownList Drp_Groups;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.GridView Grid_List;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Image Img_Pic;
        protected global::System.Web.UI.WebControls.Label lbl_Name;
        protected global::System.Web.UI.WebControls.Label lbl_Date;
        protected global::System.Web.UI.WebControls.Label lbl_Comment;
        protected global::System.Web.UI.WebControls.View View3;
    }
}
