namespace RAD.en.UC
{
    public partial class reselers
    {
        protected global::System.Web.UI.WebControls.Label lbl_Content;
    }
}
