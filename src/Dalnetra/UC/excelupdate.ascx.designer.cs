namespace RAD.Dalnetra.UC
{
    public partial class excelupdate
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Mode;
        protected global::System.Web.UI.WebControls.Label lbl_HidImgUrl;
        protected global::System.Web.UI.WebControls.Label lbl_HidPdate;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Id;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.XmlDataSource xmlDataSource;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Delete_Items;
        protected global::System.Web.UI.WebControls.TextBox txb_Guid;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Guid;
        protected global::System.Web.UI.WebControls.Label lbl_AddrFile;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button Btn_Update;
        protected global::System.Web.UI.WebControls.View View4;
    }
}
