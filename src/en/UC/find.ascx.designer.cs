namespace RAD.en.UC
{
    public partial class find
    {
        protected global::System.Web.UI.WebControls.Label lbl_Title;
        protected global::System.Web.UI.WebControls.Label lbl_Result;
    }
}
