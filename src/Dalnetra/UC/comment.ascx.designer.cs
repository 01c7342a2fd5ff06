namespace RAD.Dalnetra.UC
{
    public partial class comment
    {
        protected global::System.Web.UI.WebControls.GridView Grid_Comment;
    }
}
