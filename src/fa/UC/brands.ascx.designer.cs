namespace RAD.fa.UC
{
    public partial class brands
    {
        protected global::System.Web.UI.WebControls.DataList DataList_Brands;
    }
}
