namespace RAD.Dalnetra.Template
{
    public partial class Rad01
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::RAD.Dalnetra.UC.lang lang1;
        protected global::System.Web.UI.WebControls.Label lbl_Content;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder15;
    }
}
