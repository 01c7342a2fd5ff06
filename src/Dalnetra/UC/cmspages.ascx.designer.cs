namespace RAD.Dalnetra.UC
{
    public partial class cmspages
    {
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Label lbl_PageName;
        protected global::System.Web.UI.WebControls.TextBox Txb_Title;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.TextBox Txb_Name;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::Telerik.WebControls.RadEditor RadEditor1;
        protected global::System.Web.UI.WebControls.CheckBoxList ChList_Permission;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Button Btn_InsertMenu;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Mode;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_ID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_MenuID;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Label lbl_msg;
        protected global::System.Web.UI.WebControls.Image Img_Msg;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.XmlDataSource xmlDataSource;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.GridView gvEmployeeDetails;
        protected global::System.Web.UI.WebControls.TextBox Txb_Desc;
        protected global::System.Web.UI.WebControls.TextBox Txb_Keyword;
    }
}
