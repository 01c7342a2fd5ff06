namespace RAD.Dalnetra.UC
{
    public partial class addProperty
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_PID;
        protected global::System.Web.UI.HtmlControls.HtmlTable TblProperty;
        protected global::System.Web.UI.WebControls.Button btn_Submit;
    }
}
