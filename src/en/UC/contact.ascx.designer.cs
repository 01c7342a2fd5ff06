namespace RAD.en.UC
{
    public partial class contact
    {
        protected global::System.Web.UI.WebControls.Label lbl_Content;
    }
}
