namespace RAD.fa.UC
{
    public partial class cardquick
    {
        protected global::System.Web.UI.WebControls.HyperLink hlink_Count;
    }
}
