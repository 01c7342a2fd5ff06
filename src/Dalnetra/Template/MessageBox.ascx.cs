/*
 * Hands the inherited message box its icon and text controls by overriding Icon and Message to
 * return the image and label declared in this control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RAD.Dalnetra.Template
{
    public class MessageBox : RAD.Controls.BaseMessageBox
    {
        protected System.Web.UI.WebControls.Label lbl_msg;
        protected System.Web.UI.WebControls.Image Img_Msg;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the same declared control on every call; nothing is created here.
        /// </summary>
        protected override System.Web.UI.WebControls.Image Icon
        {
            get { return Img_Msg; }
        }

        protected override System.Web.UI.WebControls.Label Message
        {
            get { return lbl_msg; }
        }

    }
}
