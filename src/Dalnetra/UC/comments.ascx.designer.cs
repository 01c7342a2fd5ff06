namespace RAD.Dalnetra.UC
{
    public partial class comments
    {
        protected global::System.Web.UI.WebControls.RadioButton Rb_UnReaded;
        protected global::System.Web.UI.WebControls.RadioButton Rb_Readed;
        protected global::System.Web.UI.WebControls.GridView Grid_Comment;
    }
}
