namespace RAD.en.UC
{
	using RAD.BaseClass;
   using System;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;
    public class account : RAD.BaseClass.UnSecureForm
    {
        protected MultiView MultiView1;
        protected View View1;
        protected Panel Panel1;
        protected Label lbl_tools1;
        protected TextBox txb_User;
        protected TextBox txb_Pass;
        protected ImageButton ImageButton_signin;
        protected HyperLink HyperLink1;
        protected View View2;
        protected Label lbl_Name;
        protected HyperLink HyperLink2;
        protected Image Image12;
        protected LinkButton LB_LogOut;
        protected Image Image17;
        protected View View3;

        private void setView()
        {
            // The active view is whatever index isLoginint returns, so its values must match the
            // order of the views inside MultiView1.
            MultiView1.ActiveViewIndex = isLoginint();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            setView();
            // setView runs on every request, postbacks included, but the name label is filled only
            // for a signed-in user.
            if (isLoginbool())
                setUserInfo();
        }

        private void setUserInfo()
        {
            try
            {
                lbl_Name.Text = MyUser_Name;
            }
            catch
            { }
        }

        private void FormClear()
        {
            txb_Pass.Text = "";
            txb_User.Text = "";
        }


        protected void LB_LogOut_Click(object sender, EventArgs e)
        {
            // Cookies are removed before reloading the same URL so that the reloaded page renders
            // in its signed-out state.
            RemoveCookies();
            Response.Redirect(Request.Url.ToString());
        }

        protected void ImageButton_signin_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // An empty user name or password returns at once, with no message shown and the
                // boxes left as they were.
                if (txb_User.Text == string.Empty || txb_Pass.Text == string.Empty)
                {
                    return;
                }
                if (CheckLoginRAD(txb_User.Text, txb_Pass.Text))
                {
                    // A route value "current" of "invoice" sends the user to /en/invoice after
                    // sign-in, while any other value or none reloads the current URL.
                    if (Page.RouteData.Values["current"] != null)
                    {
                        if (Page.RouteData.Values["current"].ToString() == "invoice")
                            Response.Redirect("/en/invoice");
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
                    // Rejected credentials show message 103 in the page language and empty both
                    // boxes.
                    lbl_tools1.Text = AllMessages.setmessage(getLanguageID(),103);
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
