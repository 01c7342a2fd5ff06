/*
 * Loads all comments through TComment and binds them to Grid_Comment on every request, postbacks
 * included, so each render shows the data as read at that moment.
 */
namespace RAD.Dalnetra.UC
{
    using RAD.BaseClass;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public partial class comment : UnSecureForm
    {
        TComment CommClass = new TComment();
        DataTable dt = new DataTable();
        protected void Page_Load(object sender, EventArgs e)
        {
            dt = CommClass.GetComments();
            Grid_Comment.DataSource = dt;
            Grid_Comment.DataBind();
        }
    }
}
