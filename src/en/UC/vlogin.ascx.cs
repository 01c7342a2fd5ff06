using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{
    public partial class vlogin : RAD.BaseClass.UnSecureForm
    {
        private Account AccClass = new Account();
        private TCatg CatgClass = new TCatg();
        private Company CompClass = new Company();
        private Card cardClass = new Card();
        private TPage PageClass = new TPage();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // Runs only on the first load, so opening this page always clears the current
                    // login cookies before the forms are shown.
                    RemoveCookies_LogOut();
                    SetMetaData();
                    BindDrpCatg();
                    try
                    {
                        // A missing "regreg" page makes Rows[0] throw; the catch leaves the right
                        // column empty instead of aborting the load.
                        lbl_rightcol.Text = PageClass.SelByPName(0, "regreg").Rows[0]["Body"].ToString();
                    }
                    catch
                    {
                        lbl_rightcol.Text = "";
                    }
                    // View 0 holds the login and register forms; view 1 is the welcome shown after
                    // registering.
                    MultiView1.ActiveViewIndex = 0;
                }
            }
            catch
            { }

        }
        private void SetMetaData()
        {
            try
            {
                DataTable DTable2 = CompClass.Get_Items(getLanguageID());
                // Title and meta tags are set only when a company row exists; otherwise the page
                // keeps its defaults.
                if (DTable2.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    this.Page.Title = DTable2.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(DTable2.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(DTable2.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {
            }
        }
        private void BindDrpCatg()
        {
            try
            {
                Drp_CategoryE.Items.Clear();
                DataTable Dt = CatgClass.GetCatgByStatus(getLanguageID(), 103, 1);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    // Items are inserted in table order; each Value is the category Id, which
                    // registration later reads through SelectedValue.
                    Drp_CategoryE.Items.Insert(i, Dt.Rows[i]["CategoryName"].ToString());
                    Drp_CategoryE.Items[i].Value = Dt.Rows[i]["Id"].ToString();
                }
            }
            catch { }
        }

        private void FormClear()
        {
            txb_Pass.Text = "";
            txb_User.Text = "";
        }
        private void GoToPUrl()
        {
            try
            {
                // With no "Sel" route value the user goes to the profile page; a Sel outside 0 to
                // 6 matches no branch and nothing redirects.
                if (this.Page.RouteData.Values["Sel"] != null)
                {
                    // A non-numeric Sel makes Convert.ToInt32 throw, and the empty catch leaves
                    // the user on this page.
                    if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 0)
                        Response.Redirect("/" + getLanguage() + "/vbuy");
                    else if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 1)
                        Response.Redirect("/" + getLanguage() + "/home");
                    else if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 2)
                        Response.Redirect("/" + getLanguage() + "/invoice");
                    else if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 3)
                        Response.Redirect("/" + getLanguage() + "/ticket");
                    else if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 4)
                    {
                        // Only the checkout path calls Update_UserAccountId, passing both
                        // CurrentUnknownUID and CurrentUserID before the redirect.
                        cardClass.Update_UserAccountId(CurrentUnknownUID, CurrentUserID, getLanguageID());
                        Response.Redirect("/" + getLanguage() + "/checkout");
                    }
                    else if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 5)
                        Response.Redirect("/" + getLanguage() + "/buy");
                    else if (Convert.ToInt32(this.Page.RouteData.Values["Sel"]) == 6)
                        Response.Redirect("/en/enform");
                }
                else
                {
                    Response.Redirect("/" + getLanguage() + "/profile");
                }
            }
            catch { }
        }
        /// <summary>
        /// After registering, the welcome view leads here, so new users follow the same Sel-based
        /// destination as a login.
        /// </summary>
        protected void ImageButton_Next_Click(object sender, ImageClickEventArgs e)
        {
            GoToPUrl();
        }
        protected void ImgBtn_Register_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Uniqueness is checked before the length rules, so a taken name reports message
                // 101 even when it is too short.
                DataTable DT = AccClass.CheckUniqueUserName(txb_UserName.Text);
                if (DT.Rows.Count > 0)
                {
                    setMSG(101, BaseClass.MessageType.Error);
                    return;
                }

                if (txb_UserName.Text.Length < 4)
                {
                    ShowMessage("Please Choose a Username Between 6 To 15 Characters", BaseClass.MessageType.Warning);
                    return;
                }

                if (txb_PassRegister.Text.Length < 4)
                {
                    ShowMessage("Please Choose a Password Between 6 To 12 Characters", BaseClass.MessageType.Warning);
                    return;
                }

                ClsDate cd = new ClsDate();
                // Address line breaks are stored as "<br />" so they display as HTML line breaks.
                int UID = AccClass.InsertUser(txb_FirstName.Text, txb_LastName.Text, txb_UserName.Text, txb_PassRegister.Text, txb_Tel.Text,
                    txb_Mobile.Text, txb_Address.Text.Replace("\r\n", "<br />"), txb_Email.Text, System.DateTime.Now, cd.GetPersianDate(), getLanguageID(), txb_Postal.Text,
                    Drp_CategoryE.SelectedValue, "Welcome !");

                // Logs in with the credentials just entered; the account is already inserted
                // whether or not this succeeds.
                if (CheckLoginRAD(txb_UserName.Text, txb_PassRegister.Text))
                {
                    DataTable CompDt = CompClass.Get_Items(getLanguageID());
                    if (CompDt.Rows.Count > 0)
                    {
                        lbl_Msg.Text = CompDt.Rows[0]["RegWelcomeMsg"].ToString();
                        if (Convert.ToInt32(CompDt.Rows[0]["RegWelcomeEmail"]) == 1)
                        {
                            // A mail failure is swallowed so registration still reaches the
                            // welcome view.
                            try
                            {
                                Mailer ml = new Mailer();
                                ml.SendRegWelcome(txb_UserName.Text, txb_PassRegister.Text, txb_Email.Text, getLanguageID());
                            }
                            catch
                            {
                            }
                        }
                        MultiView1.ActiveViewIndex = 1;
                    }
                }
                else
                {
                    ShowMessage(AllMessages.setmessage(getLanguageID(), 103), BaseClass.MessageType.Error);
                }
            }
            catch
            {
                // Any exception in registration, including from the insert, shows message 104.
                setMSG(104, BaseClass.MessageType.Error);
            }
        }
        protected void ImgBtn_Login_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Empty fields return silently; the required-field validators normally stop this
                // earlier.
                if (txb_User.Text == string.Empty || txb_Pass.Text == string.Empty)
                { return; }
                if (CheckLoginRAD(txb_User.Text, txb_Pass.Text))
                {
                    GoToPUrl();
                }
                else
                {
                    ShowMessage("Invalid Username or Password", RAD.BaseClass.MessageType.Warning);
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
