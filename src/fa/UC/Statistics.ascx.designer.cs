namespace RAD.fa.UC
{
    public partial class Statistics
    {
        protected global::System.Web.UI.WebControls.Label lbl_Today;
        protected global::System.Web.UI.WebControls.Label lbl_GTody;
        protected global::System.Web.UI.WebControls.Label lbl_Yesterday;
        protected global::System.Web.UI.WebControls.Label lbl_GYesterday;
        protected global::System.Web.UI.WebControls.Label lbl_2dayBefore;
        protected global::System.Web.UI.WebControls.Label lbl_G2dayBefore;
        protected global::System.Web.UI.WebControls.Label lbl_MALL;
        protected global::System.Web.UI.WebControls.Label lbl_GALL;
        protected global::System.Web.UI.WebControls.Label lbl_Online;
    }
}
