/*
 * Connects the shared message-box logic to this control's own markup. The Icon and Message
 * overrides return Img_Msg and lbl_msg, so a SetMessage call from the base class fills these
 * controls.
 */
using System;
using System.Web.UI.WebControls;
using System.Web;
using RAD.BaseClass;

namespace RAD.en.Template
{
    public class MessageBox : RAD.Controls.BaseMessageBox
    {
        #region Globals

        protected Image Img_Msg;
        protected Label lbl_msg;

        #endregion

        #region Loads
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Properties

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

        #endregion

    }
}
