using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    public partial class logout : RAD.BaseClass.UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // Cookies are cleared before the redirect, since Redirect ends the response.
                    RemoveCookies_LogOut();
                    Response.Redirect("/fa/vlogin");
                }
            }
            catch
            {
                // Any failure still sends the user to the login page.
                Response.Redirect("/fa/vlogin");
            }

        }
    }
}
