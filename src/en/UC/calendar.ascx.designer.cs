namespace RAD.en.UC
{
    public partial class calendar
    {
        protected global::System.Web.UI.WebControls.Label lbl_Content;
    }
}
