/*
 * Gives the base message box this control's image and label through the Icon and Message
 * overrides, so base-class code can set the icon and text shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.Template
{
    public partial class MessageBox : RAD.Controls.BaseMessageBox
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override Image Icon
        {
            get
            {
                return Img_Msg;
            }
        }

        protected override Label Message
        {
            get
            {
                return lbl_msg;
            }
        }
    }
}
