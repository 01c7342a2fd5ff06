namespace RAD.en.UC
{
    public partial class join
    {
        protected global::System.Web.UI.WebControls.Label lbl_Content;

        protected global::System.Web.UI.WebControls.MultiView MultiView3;

        protected global::System.Web.UI.WebControls.View View8;

        protected global::System.Web.UI.WebControls.TextBox txb_Name;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.TextBox txb_Email;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.TextBox txb_phone;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;

        protected global::System.Web.UI.WebControls.DropDownList Drp_Mojarad;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;

        protected global::System.Web.UI.WebControls.TextBox txb_Comments;

        protected global::System.Web.UI.WebControls.Button Btn_Send;

        protected global::System.Web.UI.WebControls.View View1;

        protected global::System.Web.UI.WebControls.View View9;
    }
}
