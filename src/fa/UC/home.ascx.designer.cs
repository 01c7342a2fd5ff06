namespace RAD.fa.UC
{
    public partial class home
    {
        protected global::System.Web.UI.WebControls.Repeater Rpt_Slider;
        protected global::System.Web.UI.WebControls.Label lbl_home4;
        protected global::System.Web.UI.WebControls.Label lbl_home3;
        protected global::System.Web.UI.WebControls.Label lbl_home2;
        protected global::System.Web.UI.WebControls.Label lbl_home1;
        protected global::System.Web.UI.WebControls.Repeater RPTSiteNews;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.Repeater RPT_01;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource2;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource3;
    }
}
