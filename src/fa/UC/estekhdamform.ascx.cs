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
        private void formCleaner()
        {

            TextBox _clear1 = txb_Name; TextBox _clear2 = txb_Birth;
            TextBox _clear3 = txb_Tel; TextBox _clear4 = txb_Mobile;
            TextBox _clear5 = txb_Address; TextBox _clear6 = txb_Field;
            TextBox _clear7 = txb_Field2; TextBox _clear8 = txb_CertPlace1;
            TextBox _clear9 = txb_CertPlace2; TextBox _clear10 = txb_Year1;
            TextBox _clear11 = txb_Year2; TextBox _clear12 = txb_WorkPlace;
            TextBox _clear13 = txb_WorkTel; TextBox _clear14 = txb_Masooliat;
            TextBox _clear15 = txb_Modat; TextBox _clear16 = txb_From;
            TextBox _clear17 = txb_to; TextBox _clear18 = txb_MoarefName1;
            TextBox _clear19 = txb_MoarefName2; TextBox _clear20 = txb_MoarefJob1;
            TextBox _clear21 = txb_MoarefJob2; TextBox _clear22 = txb_MoarefTel1;
            TextBox _clear23 = txb_MoarefTel2; TextBox _clear24 = txb_Other1;
            TextBox _clear25 = txb_Other2; TextBox _clear26 = txb_Other3;
            TextBox _clear27 = txb_Hoghoogh;
            txb_Desc.Text = ""; _clear27.Text = "";
            _clear26.Text = ""; _clear25.Text = "";
            _clear24.Text = ""; _clear23.Text = "";
            _clear22.Text = ""; _clear21.Text = "";
            _clear20.Text = ""; _clear19.Text = "";
            _clear18.Text = ""; _clear17.Text = "";
            _clear16.Text = ""; _clear15.Text = "";
            _clear14.Text = ""; _clear13.Text = "";
            _clear12.Text = ""; _clear11.Text = "";
            _clear10.Text = ""; _clear9.Text = "";
            _clear8.Text = ""; _clear7.Text = "";
            _clear6.Text = ""; _clear5.Text = "";
            _clear4.Text = ""; _clear3.Text = "";
            _clear2.Text = ""; _clear1.Text = "";
            
        }

        protected void btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                Mailer ChckMail = new Mailer();
                if (ChckMail.SendForm_Obvavik_RESUME(txb_Name.Text, txb_Birth.Text,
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
