namespace RAD.en.UC
{
    public partial class selprods
    {
        protected global::System.Web.UI.WebControls.Label lbl_scroll;
    }
}
