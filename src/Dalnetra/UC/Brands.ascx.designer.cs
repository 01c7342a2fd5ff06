namespace RAD.Dalnetra.UC
{
    public partial class Brands
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.TextBox txb_Name;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.CheckBox Ch_Status;
        protected global::System.Web.UI.WebControls.Button Btn_Insert;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_UpdateRow;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Image Img_Ads;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload2;
        protected global::System.Web.UI.WebControls.TextBox txb_EName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.CheckBox Ch_StatusE;
        protected global::System.Web.UI.WebControls.Button Btn_Update;
        protected global::System.Web.UI.WebControls.Label lbl_HidID;
        protected global::System.Web.UI.WebControls.Label lbl_HidImgUrl;
        protected global::System.Web.UI.WebControls.View View4;
    }
}
