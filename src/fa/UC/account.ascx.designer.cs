namespace RAD.fa.UC
{
    public partial class account
    {
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lbl_tools1;
        protected global::System.Web.UI.WebControls.TextBox txb_User;
        protected global::System.Web.UI.WebControls.TextBox txb_Pass;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton_signin;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Label lbl_Name;
        protected global::System.Web.UI.WebControls.Image Image12;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
        protected global::System.Web.UI.WebControls.Image Image17;
        protected global::System.Web.UI.WebControls.LinkButton LB_LogOut;
        protected global::System.Web.UI.WebControls.View View3;
    }
}
