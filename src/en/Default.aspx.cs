/*
 * Gives the base page this page's placeholder and message box through the two overridden
 * properties, so base-class code can add content to place and show messages in MessageBox.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace RAD.en
{
    public partial class _Default : RAD.BaseClass.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override PlaceHolder placeHolder
        {
            get
            {
                return place;
            }
        }

        protected override RAD.Controls.BaseMessageBox messageHolder
        {
            get
            {
                return MessageBox;
            }
        }
    }
}
