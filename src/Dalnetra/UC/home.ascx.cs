/*
 * Admin login control that empties the session and calls Admin_Log.Delete_CradTempTable on every
 * load, then checks the entered user name and password through AdminLoginCheck on submit. Any
 * returned row counts as success: the session is cleared again, marked with AdminLLogin and the
 * browser sent to the main admin page. No rows, or an exception, shows a message and empties both
 * text boxes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RAD.Dalnetra.UC
{
    public class home : BaseClass.UnSecureForm
    {
        AdminLog Admin_Log = new AdminLog();
        DataTable ITable = new DataTable();

        protected Label lbl_Msg;
        protected TextBox txb_UserName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txb_Pass;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Button Btn_Login;

        /// <summary>
        /// Selects the Rad02 master page for this control.
        /// </summary>
        public override BaseClass.MasterPageColection MasterPageName
        {
            get
            {
                return BaseClass.MasterPageColection.Rad02;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs on postbacks too, so the session is already empty when Btn_Login_Click
                // starts.
                Session.RemoveAll();
                Admin_Log.Delete_CradTempTable();
                if (!IsPostBack) lbl_Msg.Text = "";
            }
            catch
            {

            }
        }
        protected void Btn_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Success is judged only by whether the returned table has at least one row.
                ITable = Admin_Log.AdminLoginCheck(txb_UserName.Text, txb_Pass.Text);
                if (ITable.Rows.Count > 0)
                {
                    Session.RemoveAll();
                    Session["AdminLLogin"] = "goodaction";
                    Response.Redirect("default.aspx?current=main");
                }
                else
                {
                    lbl_Msg.Text = "نام کاربری یا رمز عبور اشتباه میباشد";
                    clearForm();
                }
            }
            catch (Exception)
            {
                lbl_Msg.Text = "خطا در ورود اطلاعات";
                clearForm();
            }
        }

        private void clearForm()
        {
            txb_Pass.Text = "";
            txb_UserName.Text = "";
        }
    }
}
