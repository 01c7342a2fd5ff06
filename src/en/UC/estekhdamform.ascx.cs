/*
 * Sends a long application-style form by email and can reset it. On the send click, every text box
 * and drop-down is read at that moment and passed, with the FileUpload control itself, to one
 * Mailer call. A true result shows a FinalAction message and then runs the shared clearing method,
 * which the clear button also uses. A false result or any exception shows the same Error message
 * and leaves the entries as typed, so the user can retry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using RAD;
using RAD.en;

namespace RAD.en.UC
{
    /// <summary>
    /// User feedback goes through ShowMessage, inherited from UnSecureForm.
    /// </summary>
    public class estekhdamform : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// These protected fields get the page's controls when their names match control IDs in the
        /// markup; the handlers below only read or reset them.
        /// </summary>
        protected TextBox txb_Name;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected TextBox txb_Birth;
        protected RequiredFieldValidator RequiredFieldValidator15;
        protected DropDownList drp_Sex;
        protected DropDownList drp_Marriage;
        protected DropDownList drp_Child;
        protected DropDownList drp_Military;
        protected TextBox txb_Tel;
        protected RequiredFieldValidator RequiredFieldValidator10;
        protected TextBox txb_Mobile;
        protected DropDownList drp_Insurance;
        protected TextBox txb_Address;
        protected DropDownList drp_Certificate1;
        protected TextBox txb_Field;
        protected RequiredFieldValidator RequiredFieldValidator16;
        protected TextBox txb_CertPlace1;
        protected RequiredFieldValidator RequiredFieldValidator17;
        protected TextBox txb_Year1;
        protected RequiredFieldValidator RequiredFieldValidator18;
        protected DropDownList drp_Certificate2;
        protected TextBox txb_Field2;
        protected TextBox txb_CertPlace2;
        protected TextBox txb_Year2;
        protected RequiredFieldValidator RequiredFieldValidator19;
        protected RequiredFieldValidator RequiredFieldValidator20;
        protected RequiredFieldValidator RequiredFieldValidator21;
        protected RequiredFieldValidator RequiredFieldValidator22;
        protected RequiredFieldValidator RequiredFieldValidator23;
        protected RequiredFieldValidator RequiredFieldValidator24;
        protected TextBox txb_WorkPlace;
        protected TextBox txb_WorkTel;
        protected TextBox txb_Masooliat;
        protected TextBox txb_Modat;
        protected TextBox txb_From;
        protected TextBox txb_to;
        protected TextBox txb_MoarefName1;
        protected RequiredFieldValidator RequiredFieldValidator25;
        protected TextBox txb_MoarefJob1;
        protected RequiredFieldValidator RequiredFieldValidator27;
        protected TextBox txb_MoarefTel1;
        protected RequiredFieldValidator RequiredFieldValidator29;
        protected TextBox txb_MoarefName2;
        protected RequiredFieldValidator RequiredFieldValidator26;
        protected TextBox txb_MoarefJob2;
        protected RequiredFieldValidator RequiredFieldValidator28;
        protected TextBox txb_MoarefTel2;
        protected RequiredFieldValidator RequiredFieldValidator30;
        protected DropDownList drp_English;
        protected DropDownList drp_Type;
        protected DropDownList drp_Word;
        protected DropDownList drp_Excel;
        protected DropDownList drp_Outlook;
        protected TextBox txb_Other1;
        protected DropDownList drp_Other1;
        protected TextBox txb_Other2;
        protected DropDownList drp_Other2;
        protected TextBox txb_Other3;
        protected DropDownList drp_Other3;
        protected TextBox txb_Hoghoogh;
        /// <summary>
        /// The control itself is handed to the Mailer rather than its bytes, so the posted file is
        /// read, if at all, inside that call.
        /// </summary>
        protected FileUpload flp_Resume;
        protected TextBox txb_Desc;
        protected Button btn_Send;

        /// <summary>
        /// Nothing is prepared on load; all work happens in the two button handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the form through the same method used after a successful send.
        /// </summary>
        protected void btn_Clear_Click(object sender, EventArgs e)
        {
            formCleaner();
        }
        /// <summary>
        /// Resets only typed text; drop-down selections and the file chosen in the FileUpload keep
        /// their current values.
        /// </summary>
        private void formCleaner()
        {
            // A chained assignment evaluates from the right, so the empty string set on txb_Desc
            // is passed leftward until every TextBox field of the class is blank.
            txb_Name.Text
            = txb_Birth.Text
            = txb_Tel.Text
            = txb_Mobile.Text
            = txb_Address.Text
            = txb_Field.Text
            = txb_Field2.Text
            = txb_CertPlace1.Text
            = txb_CertPlace2.Text
            = txb_Year1.Text
            = txb_Year2.Text
            = txb_WorkPlace.Text
            = txb_WorkTel.Text
            = txb_Masooliat.Text
            = txb_Modat.Text
            = txb_From.Text
            = txb_to.Text
            = txb_MoarefName1.Text
            = txb_MoarefName2.Text
            = txb_MoarefJob1.Text
            = txb_MoarefJob2.Text
            = txb_MoarefTel1.Text
            = txb_MoarefTel2.Text
            = txb_Other1.Text
            = txb_Other2.Text
            = txb_Other3.Text
            = txb_Hoghoogh.Text
            = txb_Desc.Text
            = "";
        }
        /// <summary>
        /// Makes one send attempt per click, with no retry. Any failure, whether a false return or
        /// a thrown exception, ends in the same Error message.
        /// </summary>
        protected void btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                // A new Mailer is created on each click, so no mailer state carries over between
                // sends.
                Mailer mailer = new Mailer();
                // The 43 values plus the upload control are passed by position. The two
                // certificate drop-downs come before both field-of-study boxes, and the three
                // "Other" text boxes come before their three drop-downs. Reordering any line here
                // moves a value into a different parameter without any compile error.
                if (mailer.SendForm_Obvavik_RESUME(
                    txb_Name.Text,
                    txb_Birth.Text,
                    drp_Sex.SelectedValue,
                    drp_Marriage.SelectedValue,
                    drp_Child.SelectedValue,
                    drp_Military.SelectedValue,
                    txb_Tel.Text,
                    txb_Mobile.Text,
                    drp_Insurance.SelectedValue,
                    txb_Address.Text,
                    drp_Certificate1.SelectedValue,
                    drp_Certificate2.SelectedValue,
                    txb_Field.Text,
                    txb_Field2.Text,
                    txb_CertPlace1.Text,
                    txb_CertPlace2.Text,
                    txb_Year1.Text,
                    txb_Year2.Text,
                    txb_WorkPlace.Text,
                    txb_WorkTel.Text,
                    txb_Masooliat.Text,
                    txb_Modat.Text,
                    txb_From.Text,
                    txb_to.Text,
                    txb_MoarefName1.Text,
                    txb_MoarefName2.Text,
                    txb_MoarefJob1.Text,
                    txb_MoarefJob2.Text,
                    txb_MoarefTel1.Text,
                    txb_MoarefTel2.Text,
                    drp_English.SelectedValue,
                    drp_Type.SelectedValue,
                    drp_Word.SelectedValue,
                    drp_Excel.SelectedValue,
                    drp_Outlook.SelectedValue,
                    txb_Other1.Text,
                    txb_Other2.Text,
                    txb_Other3.Text,
                    drp_Other1.SelectedValue,
                    drp_Other2.SelectedValue,
                    drp_Other3.SelectedValue,
                    txb_Hoghoogh.Text,
                    txb_Desc.Text,
                    flp_Resume
                    ))
                {
                    // The form is cleared only after a true result, so the user sees the success
                    // message on an emptied form.
                    ShowMessage("فرم با موفقیت ارسال گردید", RAD.BaseClass.MessageType.FinalAction);
                    formCleaner();
                }
                else
                {
                    // The catch below shows this same text, so a user cannot tell a false return
                    // from an exception.
                    ShowMessage("عملیات ناموفق، مجدد تکرار کنید", RAD.BaseClass.MessageType.Error);
                }
            }
            catch (Exception) { ShowMessage("عملیات ناموفق، مجدد تکرار کنید", RAD.BaseClass.MessageType.Error); }
        }
    }
}
