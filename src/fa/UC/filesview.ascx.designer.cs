namespace RAD.fa.UC
{
    public partial class filesview
    {
        protected global::System.Web.UI.WebControls.XmlDataSource xmlDataSource;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.DropDownList drp_Products;
        protected global::System.Web.UI.WebControls.GridView Grid_Files;
    }
}
