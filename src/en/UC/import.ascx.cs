using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{
    public partial class import : BaseClass.UnSecureForm
    {
        /// <summary>
        /// Nothing is bound on load, so first requests and postbacks render alike.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
