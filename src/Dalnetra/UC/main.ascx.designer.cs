namespace RAD.Dalnetra.UC
{
    public partial class main
    {
        protected global::System.Web.UI.WebControls.Image Image11;
        protected global::System.Web.UI.WebControls.Image Image9;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink11;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
