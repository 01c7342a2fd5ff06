using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    public partial class onlinesupport : RAD.BaseClass.UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btn_Clear_Click(object sender, EventArgs e)
        {
            formCleaner();
        }
        void formCleaner()
        {
            // The chained assignment sets all eleven text boxes to "".
            txb_CompanyName.Text =
                        txb_Name.Text =
                        txb_Field.Text =
                        txb_Email.Text =
                        txb_City.Text =
                        txb_Tel.Text =
                        txb_Fax.Text =
                        txb_ProdSerial.Text =
                        txb_Creator.Text =
                        txb_ProdKind.Text =
                        txb_ProdModel.Text = "";
        }
        protected void btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                Mailer _mail = new Mailer();
                // Arguments are passed positionally, so their order must match the Mailer method's
                // parameters.
                if (_mail.SendForm_Obvavik_OnlineSupport(
                        txb_CompanyName.Text,
                        txb_Name.Text,
                        txb_Field.Text,
                        txb_Email.Text,
                        txb_City.Text,
                        txb_Tel.Text,
                        txb_Fax.Text,
                        txb_ProdSerial.Text,
                        txb_Creator.Text,
                        txb_ProdKind.Text,
                        txb_ProdModel.Text))
                {
                    ShowMessage("فرم با موفقیت ارسال گردید", RAD.BaseClass.MessageType.FinalAction);
                    // Entries are cleared only on success, so a failed send keeps them for another
                    // try.
                    formCleaner();
                }
                else
                {
                    ShowMessage("عملیات ناموفق، مجدد تکرار کنید", RAD.BaseClass.MessageType.Error);
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
