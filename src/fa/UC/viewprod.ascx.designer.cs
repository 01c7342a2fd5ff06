namespace RAD.fa.UC
{
    public partial class viewprod
    {
        protected global::System.Web.UI.WebControls.Label lbl_nav;
        protected global::System.Web.UI.WebControls.Label lbl_Title;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.DataList DataList_01;
        protected global::System.Web.UI.WebControls.Label lbl_PagerText;
        protected global::System.Web.UI.WebControls.Label lbl_Pages;
        protected global::System.Web.UI.WebControls.Label lbl_P1;
        protected global::System.Web.UI.WebControls.Label lbl_P2;
        protected global::System.Web.UI.WebControls.Label lbl_PageCount;
        protected global::System.Web.UI.WebControls.TextBox txb_PCount;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Label lbl_SubMenus;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Count_Gall_Col;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GUid;
    }
}
