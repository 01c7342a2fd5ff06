namespace RAD.Dalnetra.UC
{
    public partial class chpass
    {
        protected global::System.Web.UI.WebControls.TextBox txb_Pin;
        protected global::System.Web.UI.WebControls.TextBox txb_CurrentPass;
        protected global::System.Web.UI.WebControls.TextBox txb_NewPass;
        protected global::System.Web.UI.WebControls.TextBox txb_ConfPass;
    }
}
