using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace RAD.fa.UC
{
    public class profile : BaseClass.UnSecureForm
    {
        protected Label lbl_Title;
        protected MultiView MultiView1;
        protected View View1;
        protected Label lbl_Content;
        protected View View2;
        protected Label lbl_Pdate;
        protected Label lbl_AccountID;
        protected Panel Panel1;
        protected System.Web.UI.HtmlControls.HtmlTable Table1;
        protected TextBox txb_Name;
        protected RequiredFieldValidator RequiredFieldValidator7;
        protected TextBox txb_LastName;
        protected RequiredFieldValidator RequiredFieldValidator8;
        protected TextBox txb_Email;
        protected RequiredFieldValidator RequiredFieldValidator11;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txb_Address;
        protected TextBox txb_PostalCode;
        protected TextBox txb_Tel;
        protected TextBox txb_Mobile;
        protected TextBox txb_UserName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txb_Pass;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected ImageButton ImgBtn_Register;
        protected View View3;

        Company CompClass = new Company();
        Account AccClass = new Account();
        TCatg CatgClass = new TCatg();

        /// <summary>
        /// The empty catch also receives the ThreadAbortException that Response.Redirect throws;
        /// the runtime rethrows it, so the redirect still happens.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try{
             // Runs only on the first request; postbacks keep the view and label values already
             // set.
             if (!IsPostBack)
            {
                SetMetaData();
                if (!isLoginbool()) Response.Redirect("/fa/vlogin");
                else
                {
                    lbl_Title.Text = MyUser_Name;
                    if (this.Page.RouteData.Values["Sel"] != null)
                    {
                        // Route value "Sel" equal to "edit" opens the edit form (view 1); any
                        // other value, or none, shows view 0.
                        if (this.Page.RouteData.Values["Sel"].ToString() == "edit") setEditItems(); else setFirstView();
                    }
                    else
                        setFirstView();
                }
            }
            }catch { }
        }
        /// <summary>
        /// Shows the account's AdminText; it is left empty when no row comes back or the lookup
        /// fails.
        /// </summary>
        void setFirstView()
        {
            try
            {
                #region content of page
                System.Data.DataTable dt = AccClass.GetUserByID(Convert.ToInt32(CurrentUserID), getLanguageID());
                if (dt.Rows.Count > 0)
                {
                  
                    System.Data.DataRow dr = dt.Rows[0];
                    this.lbl_Content.Text = dr["AdminText"].ToString();
                }
                else
                {
                    lbl_Content.Text = "";
                }
                #endregion
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
                lbl_Content.Text = "";
            }
        }
        /// <summary>
        /// این متد اطلاعات مربوط به متا و تایتل را می دهیم
        /// </summary>
        void SetMetaData()
        {
            try
            {
                // Title, description and keywords are set only when company items exist for the
                // current language.
                System.Data.DataTable dt = CompClass.Get_Items(getLanguageID());
                if (dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    this.Page.Title = dt.Rows[0]["PageTitle"].ToString();
                    this.MetaCustomDescription(dt.Rows[0]["Description"].ToString());
                    this.MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch { }
        }
        /// <summary>
        /// انتخاب آیتم های برای ویرایش را انجام می دهیم
        /// </summary>
        void setEditItems()
        {
            try
            {
                // With no rows, Rows[0] throws and the catch shows the error view (index 2).
                System.Data.DataTable dt = AccClass.GetUserByID(Convert.ToInt32(CurrentUserID), getLanguageID());
                System.Data.DataRow dr = dt.Rows[0];
                if (dr != null)
                {
                    // The account id is kept in this label so the postback in
                    // ImgBtn_Register_Click can read it back.
                    lbl_AccountID.Text = dr["AccountID"].ToString();
                    lbl_Pdate.Text = dr["PDate"].ToString();
                    txb_Address.Text = dr["Address"].ToString();
                    txb_Email.Text = dr["eMail"].ToString();
                    txb_LastName.Text = dr["LastName"].ToString();
                    txb_Mobile.Text = dr["MobilTel"].ToString();
                    txb_Name.Text = dr["FirstName"].ToString();
                    txb_Tel.Text = dr["HomeTel"].ToString();
                    txb_UserName.Text = dr["UserName"].ToString();
                    txb_PostalCode.Text = dr["PostalCode"].ToString();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    ShowMessage("خطا در ورود اطلاعات", BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }
            }
            catch
            {
                ShowMessage("بروز خطا", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }
        protected void ImgBtn_Register_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // An empty password box keeps the stored password by reading it again; an empty or
                // non-numeric account label makes Convert.ToInt32 throw and shows the error
                // message.
                AccClass.UpdateSomeUserItems2(txb_Name.Text, txb_LastName.Text, txb_UserName.Text, txb_Pass.Text == "" ? AccClass.GetUserByID(Convert.ToInt32(lbl_AccountID.Text)).Rows[0]["Password"].ToString() : txb_Pass.Text, txb_Tel.Text, txb_Mobile.Text, txb_Address.Text, txb_Email.Text, Convert.ToInt32(lbl_AccountID.Text), txb_PostalCode.Text);
                ShowMessage("تغییرات با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
            }
            catch
            {
                ShowMessage("بروز خطا", BaseClass.MessageType.Error);
            }
        }
    }
}
