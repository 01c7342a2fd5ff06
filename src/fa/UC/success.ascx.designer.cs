namespace RAD.fa.UC
{
    public partial class success
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label lbl_Content;
    }
}
