namespace RAD.en.UC
{
    public partial class profile
    {
        protected global::System.Web.UI.WebControls.Label lbl_Title;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.Label lbl_Content;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Label lbl_Pdate;
        protected global::System.Web.UI.WebControls.Label lbl_AccountID;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.WebControls.TextBox txb_Name;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.TextBox txb_LastName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        protected global::System.Web.UI.WebControls.TextBox txb_Email;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator11;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txb_Address;
        protected global::System.Web.UI.WebControls.TextBox txb_PostalCode;
        protected global::System.Web.UI.WebControls.TextBox txb_Tel;
        protected global::System.Web.UI.WebControls.TextBox txb_Mobile;
        protected global::System.Web.UI.WebControls.TextBox txb_UserName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txb_Pass;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.ImageButton ImgBtn_Register;
        protected global::System.Web.UI.WebControls.View View3;
    }
}
