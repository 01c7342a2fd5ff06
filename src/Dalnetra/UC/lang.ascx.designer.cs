namespace RAD.Dalnetra.UC
{
    public partial class lang
    {
        protected global::System.Web.UI.WebControls.DropDownList Drp_Language;
    }
}
