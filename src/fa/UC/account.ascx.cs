/*
 * Login box control whose MultiView1 view follows isLoginint on every request, with the user name
 * shown when logged in. Sign-in checks the two text boxes through CheckLoginRAD and redirects on
 * success. Log-out removes the cookies and reloads the same URL, so the next Page_Load sees the
 * new login state.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace RAD.fa.UC
{
    public partial class account : RAD.BaseClass.UnSecureForm
    {
        private void setView()
        {
            MultiView1.ActiveViewIndex = isLoginint();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, so the view reflects the state before any click handler of
            // this request.
            setView();
            if (isLoginbool()) setUserInfo();
        }

        private void setUserInfo()
        {
            try
            {
                lbl_Name.Text = MyUser_Name;
            }
            catch { }
        }

        private void FormClear()
        {
            txb_Pass.Text = "";
            txb_User.Text = "";
        }

        protected void LB_LogOut_Click(object sender, EventArgs e)
        {
            RemoveCookies();
            Response.Redirect(Request.Url.ToString());
        }

        protected void ImageButton_signin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // Either field empty returns silently, with no message and no login attempt.
                if (txb_User.Text == string.Empty || txb_Pass.Text == string.Empty)
                {
                    return;
                }
                if (CheckLoginRAD(txb_User.Text, txb_Pass.Text))
                {
                    // A "current" route value of "invoice" sends the user to the invoice page
                    // after login; other values and no value reload the current URL.
                    if (this.Page.RouteData.Values["current"] != null)
                    {
                        if (this.Page.RouteData.Values["current"].ToString() == "invoice")
                            Response.Redirect("/fa/invoice");
                        else
                        Response.Redirect(Request.Url.ToString());
                    }
                    else
                    {
                        Response.Redirect(Request.Url.ToString());
                    }
                }
                else
                {
                    // Message 103 for the current language is shown, and both fields are cleared
                    // for a new attempt.
                    lbl_tools1.Text = AllMessages.setmessage(getLanguageID(), 103);
                    FormClear();
                }
            }
            catch
            {
                FormClear();
            }
        }
    }
}
