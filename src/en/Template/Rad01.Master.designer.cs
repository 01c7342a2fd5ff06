namespace RAD.en.Template
{
    public partial class Rad01
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lbl_Popup;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Plc;
    }
}
