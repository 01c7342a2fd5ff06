/*
 * Shows a message with an icon and a text colour picked by message type. Subclasses override
 * Message and Icon to hand over their own label and image, and SetMessage then sets the icon URL,
 * the text and the colour in that order. The base properties return null, so calling SetMessage on
 * a subclass that does not override both throws a NullReferenceException.
 */
using System.Web.UI.WebControls;
using System.Web;
using RAD.BaseClass;

namespace RAD.Controls
{
    public class BaseMessageBox : System.Web.UI.UserControl
    {
        virtual protected Label Message
        {
            get
            {
                return null;
            }
        }
        virtual protected Image Icon
        {
            get
            {
                return null;
            }
        }
        public void SetMessage(string Msg, MessageType msgType)
        {
            Icon.ImageUrl = GetUrl(msgType);
            Message.Text = Msg;
            SetColor(msgType);
        }
        /// <summary>
        /// Only Error, Warning and FinalAction change the colour; any other type keeps the label's
        /// current ForeColor.
        /// </summary>
        private void SetColor(MessageType msgType)
        {
            switch (msgType)
            {
                case MessageType.Error:
                    Message.ForeColor = System.Drawing.Color.Red;
                    break;
                case MessageType.Warning:
                    Message.ForeColor = System.Drawing.Color.DarkOrange;
                    break;
                case MessageType.FinalAction:
                    Message.ForeColor = System.Drawing.Color.Blue;
                    break;
            }
        }
        /// <summary>
        /// Any other type leaves the bare folder path "/images/" with no file name after it.
        /// </summary>
        private string GetUrl(MessageType msgType)
        {
            string Url = "/images/";
            switch (msgType)
            {
                case MessageType.Error:
                    Url += "msg1.png";
                    break;
                case MessageType.Warning:
                    Url += "msg2.png";
                    break;
                case MessageType.FinalAction:
                    Url += "msg3.png";
                    break;
            }
            return Url;
        }
    }
}
