using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.BaseClass
{
    public enum Browsers { Ie, Ns }


    /// <summary>
    /// baseclass for content page
    /// </summary>  
    public class ContentBase : System.Web.UI.UserControl
    {
        /// <summary>
        /// Override to pick another master. BasePage uses Rad01 when the named file is missing.
        /// </summary>
        public virtual MasterPageColection MasterPageName
        {
            get
            {
                return MasterPageColection.Rad01;
            }
        }



        #region Messaging

        /// <summary>
        /// event for show message
        /// </summary>
        public event MessageHanlder OnShowMessage;
        /// <summary>
        /// event for hide message
        /// </summary>
        public event System.EventHandler OnHideMessage;

        public void ShowMessage(string message, MessageType msgType)
        {
            // Without a subscriber, as outside BasePage, the message is dropped.
            if (OnShowMessage != null) OnShowMessage(this, new MessageEventArgs(message, msgType));
        }

        public void HideMessage()
        {
            if (OnHideMessage != null) OnHideMessage(this, new System.EventArgs());
        }
        #endregion

        #region Language

        public string getPageUrl
        {
            get
            {
                return Request.Url.ToString();

            }
        }
        // return:    0 :: the language --> eng
        //            1 :: the language --> farsi
        //            2 :: the language --> arabic
        public int getLanguageID()
        {
            // Tests the whole URL, query string included. A URL with neither "/en/" nor "/fa/"
            // gives 2.
            if (getPageUrl.Contains("/en/"))
                return 0;
            else if (getPageUrl.Contains("/fa/"))
                return 1;
            else
                return 2;
        }

        public string getLanguage()
        {
            // Every URL without "/en/" counts as Farsi here, unlike getLanguageID.
            if(getPageUrl.Contains("/en/"))
                return  setLang.en.ToString();
            else
                return setLang.fa.ToString();
        }

        public void setMSG(int MessageCode, RAD.BaseClass.MessageType MsgType)
        {
            // Relies on setLang.en.ToString() being "en", the enum member's name.
            if (getLanguage() == "en")
                ShowMessage(AllMessages.getEnglishMessage(MessageCode), MsgType);
            else
                ShowMessage(AllMessages.getFarsiMessage(MessageCode), MsgType);
        }

        #endregion
    }

}
