using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class estekhdamform : UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_Clear_Click(object sender, EventArgs e)
        {
            formCleaner();
        }
        /// <summary>
        /// Clears every text box only. Drop-down selections are left as they are.
        /// </summary>
        private void formCleaner()
        {

            txb_Desc.Text = ""; txb_Hoghoogh.Text = "";
            txb_Other3.Text = ""; txb_Other2.Text = "";
            txb_Other1.Text = ""; txb_MoarefTel2.Text = "";
            txb_MoarefTel1.Text = ""; txb_MoarefJob2.Text = "";
            txb_MoarefJob1.Text = ""; txb_MoarefName2.Text = "";
            txb_MoarefName1.Text = ""; txb_to.Text = "";
            txb_From.Text = ""; txb_Modat.Text = "";
            txb_Masooliat.Text = ""; txb_WorkTel.Text = "";
            txb_WorkPlace.Text = ""; txb_Year2.Text = "";
            txb_Year1.Text = ""; txb_CertPlace2.Text = "";
            txb_CertPlace1.Text = ""; txb_Field2.Text = "";
            txb_Field.Text = ""; txb_Address.Text = "";
            txb_Mobile.Text = ""; txb_Tel.Text = "";
            txb_Birth.Text = ""; txb_Name.Text = "";
            
        }

        /// <summary>
        /// A false return and any thrown exception show the same error message, and the exception
        /// details are not kept.
        /// </summary>
        protected void btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                Mailer mailer = new Mailer();
                // Arguments go by position, so their order must match the mailer's parameter list.
                // The upload control itself is passed last, not its text.
                if (mailer.SendForm_Obvavik_RESUME(txb_Name.Text, txb_Birth.Text,
                    drp_Sex.SelectedValue, drp_Marriage.SelectedValue, drp_Child.SelectedValue, drp_Military.SelectedValue,
                    txb_Tel.Text, txb_Mobile.Text, drp_Insurance.SelectedValue, txb_Address.Text,
                    drp_Certificate1.SelectedValue, drp_Certificate2.SelectedValue, txb_Field.Text, txb_Field2.Text,
                    txb_CertPlace1.Text, txb_CertPlace2.Text, txb_Year1.Text, txb_Year2.Text,
                    txb_WorkPlace.Text, txb_WorkTel.Text, txb_Masooliat.Text, txb_Modat.Text, txb_From.Text, txb_to.Text,
                    txb_MoarefName1.Text, txb_MoarefName2.Text, txb_MoarefJob1.Text, txb_MoarefJob2.Text, txb_MoarefTel1.Text, txb_MoarefTel2.Text,
                    drp_English.SelectedValue, drp_Type.SelectedValue, drp_Word.SelectedValue, drp_Excel.SelectedValue, drp_Outlook.SelectedValue,
                    txb_Other1.Text, txb_Other2.Text, txb_Other3.Text, drp_Other1.SelectedValue, drp_Other2.SelectedValue, drp_Other3.SelectedValue,
                    txb_Hoghoogh.Text, txb_Desc.Text, flp_Resume))
                {
                    ShowMessage("فرم با موفقیت ارسال گردید", BaseClass.MessageType.FinalAction);
                    // The form is cleared only after a successful send, so a failed attempt keeps
                    // the user's entries for another try.
                    formCleaner();
                }
                else
                {
                    ShowMessage("عملیات ناموفق، مجدد تکرار کنید", BaseClass.MessageType.Error);
                }
            }
            catch (Exception)
            {
                ShowMessage("عملیات ناموفق، مجدد تکرار کنید", BaseClass.MessageType.Error);
            }
        }
    }
}
