using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;

namespace RAD.en.UC
{
    public partial class logout : UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    RemoveCookies_LogOut();
                    Response.Redirect("/en/vlogin");
                }
            }
            catch
            {
                // Any failure, including the abort that Response.Redirect throws to end the
                // response, still lands on the login page.
                Response.Redirect("/en/vlogin");
            }
        }
    }
}
