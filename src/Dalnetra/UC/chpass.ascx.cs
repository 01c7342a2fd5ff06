/*
 * Lets a user change their password by checking the current password and a numeric PIN through
 * AdminLog, then storing the new password for the same PIN only when that check returns at least
 * one row; every outcome ends by clearing the form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
    public partial class chpass : UnSecureForm
    {
        private DataTable ITable;
        AdminLog Admin_Log = new AdminLog();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric PIN makes Convert.ToInt32 throw here, which reaches the catch
                // below and shows the same error message as a failed check.
                ITable = Admin_Log.CheckOldPassword(txb_CurrentPass.Text, Convert.ToInt32(txb_Pin.Text));

                if (ITable.Rows.Count > 0)
                {
                    Admin_Log.Update_Password(txb_NewPass.Text, Convert.ToInt32(txb_Pin.Text));
                    ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                    clearForm();
                }
                else
                {
                    ShowMessage("خطا در ورود اطلاعات", RAD.BaseClass.MessageType.Error);
                    clearForm();
                }
            }
            catch
            {
                ShowMessage("خطا در ورود اطلاعات", RAD.BaseClass.MessageType.Error);
                clearForm();
            }
        }

        /// <summary>
        /// Empties all four inputs, so the user retypes everything after both success and failure.
        /// </summary>
        private void clearForm()
        {
            txb_ConfPass.Text = "";
            txb_CurrentPass.Text = "";
            txb_NewPass.Text = "";
            txb_Pin.Text = "";
        }


    }
}
