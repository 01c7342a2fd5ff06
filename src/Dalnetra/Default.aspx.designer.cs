namespace RAD.Dalnetra
{
    public partial class Default
    {
        protected global::RAD.fa.Template.MessageBox MessageBox;
        protected global::System.Web.UI.WebControls.PlaceHolder plc;
    }
}
