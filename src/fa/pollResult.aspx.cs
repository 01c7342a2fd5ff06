using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RAD.fa
{
    public partial class pollResult : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Copies the query-string poll id into the route values for code that reads route
            // data. It is null when the query string lacks it.
            Page.RouteData.Values["pollid"] = Request.QueryString["pollid"];
        }
    }
}
