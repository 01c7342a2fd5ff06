namespace RAD.en.UC
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RAD.BaseClass;
    using System.Data;
    public partial class profile : UnSecureForm
    {
        private Company CompClass = new Company();
        private Account AccClass = new Account();
        private TCatg CatgClass = new TCatg();
        /// <summary>
        /// Runs only on the first request. Response.Redirect ends the response by throwing
        /// ThreadAbortException, which passes through the empty catch.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    SetMetaData();
                    if (!isLoginbool())
                        Response.Redirect("/en/vlogin");
                    else
                    {
                        lbl_Title.Text = MyUser_Name;
                        if (this.Page.RouteData.Values["Sel"] != null)
                        {
                            // A route value of "edit" opens the edit view. Any other value, or
                            // none, shows the first view.
                            if (this.Page.RouteData.Values["Sel"].ToString() == "edit")
                                this.setEditItems();
                            else
                                this.setFirstView();
                        }
                        else
                            this.setFirstView();
                    }
                }
            }
            catch
            {
            }
        }
        private void setFirstView()
        {
            try
            {
                System.Data.DataRow DR;
                // If the user is not found, Rows[0] throws and the catch leaves the content empty.
                DR = this.AccClass.GetUserByID(Convert.ToInt32(this.CurrentUserID), this.getLanguageID()).Rows[0];
                lbl_Content.Text = DR["AdminText"].ToString();
                this.MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
                this.lbl_Content.Text = "";
            }
        }
       
        private void SetMetaData()
        {
            try
            {
                System.Data.DataTable DT;
                DT = this.CompClass.Get_Items(this.getLanguageID());
                if (DT.Rows.Count > 0)
                {
                    this.MetaDateTimeNow();
                    this.MetaRobots();
                    this.Page.Title = DT.Rows[0]["PageTitle"].ToString();
                    this.MetaCustomDescription(DT.Rows[0]["Description"].ToString());
                    this.MetaCustomKeywords(DT.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {
            }
        }

        private void setEditItems()
        {
            try
            {
                System.Data.DataRow DR;
                DR = this.AccClass.GetUserByID(Convert.ToInt32(this.CurrentUserID), this.getLanguageID()).Rows[0];
                // A missing user throws at Rows[0] above and reaches the catch, which also shows
                // view 2.
                if (DR != null)
                {
                    // The account ID is kept in a label. Its text survives the postback in view
                    // state, and the update uses it to find the account.
                    this.lbl_AccountID.Text = DR["AccountID"].ToString();
                    this.lbl_Pdate.Text = DR["PDate"].ToString();
                    this.txb_Address.Text = DR["Address"].ToString();
                    this.txb_Email.Text = DR["eMail"].ToString();
                    this.txb_LastName.Text = DR["LastName"].ToString();
                    this.txb_Mobile.Text = DR["MobilTel"].ToString();
                    this.txb_Name.Text = DR["FirstName"].ToString();
                    this.txb_Tel.Text = DR["HomeTel"].ToString();
                    this.txb_UserName.Text = DR["UserName"].ToString();
                    this.txb_PostalCode.Text = DR["PostalCode"].ToString();
                    this.MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    this.ShowMessage("Error Detected", MessageType.Error);
                    this.MultiView1.ActiveViewIndex = 2;
                }
            }
            catch
            {
                this.ShowMessage("Error!", MessageType.Error);
                this.MultiView1.ActiveViewIndex = 2;
            }
        }

        protected void ImgBtn_Register_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // An empty password box keeps the stored password by reading it again from the
                // account. A non-numeric AccountID label throws and ends in the error message.
                this.AccClass.UpdateSomeUserItems2(this.txb_Name.Text, this.txb_LastName.Text, this.txb_UserName.Text, this.txb_Pass.Text == "" ? this.AccClass.GetUserByID(Convert.ToInt32(this.lbl_AccountID.Text)).Rows[0]["Password"].ToString() : this.txb_Pass.Text, this.txb_Tel.Text, this.txb_Mobile.Text, this.txb_Address.Text, this.txb_Email.Text, Convert.ToInt32(this.lbl_AccountID.Text), this.txb_PostalCode.Text);
                this.ShowMessage("Yuor Information Updated Successfully",
                                 MessageType.FinalAction);
            }
            catch
            {
                this.ShowMessage("Error!", MessageType.Error);
            }
        }
    }
}
