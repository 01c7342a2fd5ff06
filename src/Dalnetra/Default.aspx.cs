/*
 * Hands the shared base page this page's placeholder and message box controls through two property
 * overrides; the page's own load handler does nothing, so all behaviour comes from the base page.
 */
using System;
using System.Data.SqlClient;

using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

using RAD.Controls;
using RAD.BaseClass;

namespace RAD.Dalnetra
{
    public partial class Default : BasePage
    {
        // holder
        protected override PlaceHolder placeHolder
        {
            get { return plc; }
        }

        // messagebox holder
        protected override BaseMessageBox messageHolder
        {
            get { return MessageBox; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
