/*
 * Declares a user control whose load handler does nothing at all.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{
    public class branches : RAD.BaseClass.UnSecureForm
    {
        #region Loads

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
