/*
 * Page_Load is empty; the control adds no server-side logic beyond its UnSecureForm base.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using RAD.BaseClass;

namespace RAD.en.UC
{
    public partial class transit : UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
