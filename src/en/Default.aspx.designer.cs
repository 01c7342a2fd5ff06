namespace RAD.en
{
    public partial class _Default
    {
        protected global::RAD.en.Template.MessageBox MessageBox;
        protected global::System.Web.UI.WebControls.PlaceHolder place;
    }
}
