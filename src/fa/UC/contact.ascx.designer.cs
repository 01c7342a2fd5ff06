namespace RAD.fa.UC
{
    public partial class contact
    {
        protected global::System.Web.UI.WebControls.Label lbl_Content;
        protected global::System.Web.UI.WebControls.MultiView MultiView3;
        protected global::System.Web.UI.WebControls.View View8;
        protected global::System.Web.UI.WebControls.TextBox txb_Name;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txb_Email;
        protected global::System.Web.UI.WebControls.TextBox txb_phone;
        protected global::System.Web.UI.WebControls.TextBox txb_Comments;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Button Btn_Send;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.View View9;
    }
}
