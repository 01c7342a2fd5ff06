namespace RAD.Dalnetra.UC
{

    public partial class settingcms
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.TextBox txb_AdminName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txb_CoTitle;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txb_CoName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txb_CoAddress;
        protected global::System.Web.UI.WebControls.TextBox txb_Email;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txb_tel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.TextBox txb_Mobile;
        protected global::System.Web.UI.WebControls.TextBox txb_Fax;
        protected global::System.Web.UI.WebControls.TextBox txb_CoDomain;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.Image Img_Logo;
        protected global::System.Web.UI.WebControls.Label lbl_HidLogo;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.TextBox txb_Description;
        protected global::System.Web.UI.WebControls.TextBox txb_Keyword;
        protected global::System.Web.UI.WebControls.TextBox txb_PageTitle;
        protected global::System.Web.UI.WebControls.TextBox txb_NewsImgW;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected global::System.Web.UI.WebControls.TextBox txb_AdsImgW;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator2;
        protected global::System.Web.UI.WebControls.TextBox txb_GallImgW;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator4;
        protected global::System.Web.UI.WebControls.TextBox txb_GallColCount;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator5;
        protected global::System.Web.UI.WebControls.TextBox txb_HomeNewsCount;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator3;
        protected global::System.Web.UI.WebControls.CheckBox Ch_RegEmail;
        protected global::System.Web.UI.WebControls.TextBox txb_RegWelcomeText;
        protected global::System.Web.UI.WebControls.TextBox txb_CoDesc;
        protected global::System.Web.UI.WebControls.Button Btn_Update;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_ID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Img;
        protected global::System.Web.UI.WebControls.View View1;
    }
}
