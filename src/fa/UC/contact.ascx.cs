/*
 * Shows the contact page body for the site language along with a contact form. Sending goes
 * through Mailer.SendContact and moves to view 1 on success, or to view 2 on failure or exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    public partial class contact : RAD.BaseClass.UnSecureForm
    {
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The form view is set only on first load, so a postback keeps the view chosen by
                // Btn_Send_Click.
                if (!IsPostBack)
                    MultiView3.ActiveViewIndex = 0;

                // Loaded on every request, postbacks included; a missing row or any error shows
                // "--" instead.
                lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "pcontact").Rows[0]["Body"].ToString();
            }
            catch { lbl_Content.Text = "--"; }
        }
        //*****************
        protected void Btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                Mailer MC = new Mailer();

                // Only \r\n pairs become <br /> in the message, so bare \n line breaks pass
                // through unchanged.
                if (MC.SendContact(txb_Name.Text, txb_Email.Text, txb_Comments.Text.Replace("\r\n", "<br />"), getLanguageID(),txb_phone.Text))
                {
                    ShowMessage("با تشكر ، پیام شما با موفقیت ارسال گردید", RAD.BaseClass.MessageType.FinalAction);
                    MultiView3.ActiveViewIndex = 1;
                }
                else
                {
                    ShowMessage("مشكل در ارسال ، لطفا بعدا امتحان نمائید", RAD.BaseClass.MessageType.Error);
                    MultiView3.ActiveViewIndex = 2;
                }
            }
            catch
            {
                ShowMessage("مشكل در ارسال ، لطفا بعدا امتحان نمائید", RAD.BaseClass.MessageType.Error);
                MultiView3.ActiveViewIndex=2;
            }
        }
    }
}
