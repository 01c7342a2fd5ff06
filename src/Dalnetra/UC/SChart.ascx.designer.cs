namespace RAD.Dalnetra.UC
{
    public partial class SChart
    {
        protected global::System.Web.UI.WebControls.Label lbl_GTody;
        protected global::System.Web.UI.WebControls.Label lbl_GYesterday;
        protected global::System.Web.UI.WebControls.Label lbl_G2dayBefore;
        protected global::System.Web.UI.WebControls.Label lbl_GALL;
        protected global::System.Web.UI.WebControls.Label lbl_Today;
        protected global::System.Web.UI.WebControls.Label lbl_Yesterday;
        protected global::System.Web.UI.WebControls.Label lbl_2dayBefore;
        protected global::System.Web.UI.WebControls.Label lbl_MALL;
        protected global::System.Web.UI.WebControls.Label lbl_Online;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearTo;
        protected global::System.Web.UI.WebControls.ImageButton btn_Report;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
