namespace RAD.fa.UC
{
    public partial class category
    {
        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
