namespace RAD.Dalnetra.UC
{
    public partial class paidmanager
    {
        protected global::System.Web.UI.WebControls.ImageButton IB_Fish;
        protected global::System.Web.UI.WebControls.ImageButton IB_Online;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource2;
        protected global::System.Web.UI.WebControls.View View3;
    }
}
