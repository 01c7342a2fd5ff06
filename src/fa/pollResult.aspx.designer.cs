namespace RAD.fa
{
    public partial class pollResult
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::RAD.fa.UC.pollchart pollchart1;
    }
}
