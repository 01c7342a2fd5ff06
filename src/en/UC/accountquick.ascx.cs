/*
 * Fills the header account label on first load. It shows a welcome with profile and sign-out links
 * when isLoginbool reports a login, and a sign-in link otherwise.
 */
using System;
using System.Web.UI.WebControls;

namespace RAD.en.UC
{
    public class accountquick : RAD.BaseClass.UnSecureForm
    {
        #region Globals

        protected Label lbl_Account;

        #endregion

        #region Loads

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any exception is swallowed, leaving the label with whatever text it had.
            try
            {
                if (!IsPostBack)
                {
                    if (isLoginbool())
                        lbl_Account.Text = "Welcome (<b>" + MyUser_Name + "</b>) | <a href='/en/profile'>MyPage</a> | <a href='/en/logout'>Sign Out</a>";
                    else
                        lbl_Account.Text = "<a href='/en/vlogin' >( Sign In | Register )</a>";
                }
            }
            catch { }

        }

        #endregion

    }
}
