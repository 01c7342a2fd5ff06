namespace RAD.en.UC
{
    public partial class card
    {
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.GridView Grid_Card;
        protected global::System.Web.UI.WebControls.Label lbl_TotalCardPrice;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.View View5;
        protected global::System.Web.UI.WebControls.Image Image7;
    }
}
