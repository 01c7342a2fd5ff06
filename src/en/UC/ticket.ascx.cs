using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{
    public partial class ticket : BaseClass.UnSecureForm
    {
        #region Sets
        public override BaseClass.MasterPageColection MasterPageName
        {
            get
            {
                return BaseClass.MasterPageColection.Rad02;
            }
        }
        #endregion
        TJob JobClass = new TJob();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Response.Redirect ends the request by throwing ThreadAbortException. The catch
                // below then redirects to the same login route again.
                if (!isLoginbool())
                    Response.Redirect("/en/vlogin/3");

                if (!IsPostBack)
                {
                    // A Sel route value opens one ticket. Without it, view 2 is shown, the view
                    // that Lb_ViewAll_Click binds GridView1 into.
                    if (this.Page.RouteData.Values["Sel"] != null)
                        setDetail();
                    else
                        MultiView1.ActiveViewIndex = 2;
                }
            }
            catch { Response.Redirect("/en/vlogin/3"); }
        }

        private void setDetail()
        {
            try
            {
                // Sel must parse as Int32. A non-numeric value or a missing row falls into the
                // empty catch and leaves the current view unchanged.
                DataTable dt = JobClass.Get_JobsByID(Convert.ToInt32(this.Page.RouteData.Values["Sel"]));
                // A ticket owned by another user fills nothing and does not switch views.
                if (dt.Rows[0]["UserName"].ToString() != MyUser_Name)
                    return;
                lbl_HidJobID.Text = dt.Rows[0]["ID"].ToString();
                lbl_HidProjID.Text = dt.Rows[0]["ProjID"].ToString();
                lbl_ProjName.Text = dt.Rows[0]["ProjName"].ToString();
                txb_Title2.Text = dt.Rows[0]["JobTitle"].ToString();
                txb_Comments3.Text = dt.Rows[0]["Comments"].ToString();
                lbl_Creator.Text = dt.Rows[0]["JobCreator"].ToString();
                lbl_Priority.Text = getPriority(Convert.ToInt32(dt.Rows[0]["Priority"]));
                lbl_Date.Text = dt.Rows[0]["PDate"].ToString();
                // Status is read both as bool and as int, so it must hold 0 or 1. Status 1
                // disables BTN_OKJob, so an already confirmed ticket cannot be confirmed again
                // from this view.
                Ch_JStatus.Checked = Convert.ToBoolean(dt.Rows[0]["Status"]);
                if (Convert.ToInt32(dt.Rows[0]["Status"]) == 1)
                    BTN_OKJob.Enabled = false;
                else
                    BTN_OKJob.Enabled = true;
                MultiView1.ActiveViewIndex = 3;
            }
            catch { }
        }
        /// <summary>
        /// Codes 0 to 3 map to fixed labels; any other value gets the fallback label.
        /// </summary>
        public string getPriority(int p)
        {
            try
            {
                switch (p)
                {
                        
                    case 0:
                        return "کم";
                    case 1:
                        return "متوسط";
                    case 2:
                        return "فوری";
                    case 3:
                        return "خیلی فوری";
                    default:
                        return "نا مشخص";
                }
            }
            catch { return "نامشخص"; }
        }

        protected void Btn_SubmitJob_Click(object sender, EventArgs e)
        {
            try
            {
                // The parts are joined without zero padding, so year Y, month 3 and day 5 give
                // "Y/3/5".
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                string s = pc.GetYear(DateTime.Now).ToString() + "/" + pc.GetMonth(DateTime.Now).ToString() + "/" + pc.GetDayOfMonth(DateTime.Now).ToString();
                // Drp_Priority values must parse as Int32, or the catch sends the user to the
                // login route.
                JobClass.InsertJobTitle(
                    MyUser_Name,
                    txb_Title.Text,
                    0,
                    0,
                    txb_Comments.Text,
                    Convert.ToInt32(Drp_Priority.SelectedValue),
                    DateTime.Now,
                    s,
                    MyUser_Name
                    );

                ShowMessage("ثبت ، با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                // Only the title and comment boxes are cleared; the priority choice is kept.
                clearForm();
            }
            catch { Response.Redirect("/en/vlogin/3"); }
        }
        private void clearForm()
        {
            txb_Comments.Text = "";
            txb_Title.Text = "";
        }

        protected void Btn_Find_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt;
                // RB_Worked lists status 1 tickets; otherwise status 0 tickets are listed.
                if (RB_Worked.Checked)
                {
                    dt = JobClass.Get_MyJobs(MyUser_Name, 1);
                    lbl_FlagJob.Text = "تیكتهای بسته شده :";
                }
                else
                {
                    dt = JobClass.Get_MyJobs(MyUser_Name, 0);
                    lbl_FlagJob.Text = "تیكتهای باز :";
                }

                GridView1.DataSource = dt;
                GridView1.DataBind();
            }
            catch { Response.Redirect("/en/vlogin/3"); }
        }

        protected void BTN_OKJob_Click(object sender, EventArgs e)
        {
            try
            {
                // The ID comes from the hidden label that setDetail fills. If that text does not
                // parse, the catch swallows the error and no message is shown.
                JobClass.Update_Status(Convert.ToInt32(lbl_HidJobID.Text));

                ShowMessage("تائید با موفقیت انجام شد", BaseClass.MessageType.FinalAction);

                MultiView1.ActiveViewIndex = 2;
            }
            catch { }
        }

        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                string s = pc.GetYear(DateTime.Now).ToString() + "/" + pc.GetMonth(DateTime.Now).ToString() + "/" + pc.GetDayOfMonth(DateTime.Now).ToString();
                JobClass.InsertJobAnswer(
                    Convert.ToInt32(lbl_HidJobID.Text),
                    txb_Title2.Text,
                    1,
                    0,
                    txb_Comments2.Text,
                    DateTime.Now,
                    s,
                    MyUser_Name,
                    "nofile"
                    );

                ShowMessage("پاسخ جدید با موفقیت ثبت شد", BaseClass.MessageType.FinalAction);
                // GridView2 is rebound so the new answer appears. The comment box is cleared only
                // after the insert succeeds.
                GridView2.DataBind();
                txb_Comments2.Text = "";
            }
            catch { }
        }

        protected void Lb_New_Click(object sender, EventArgs e)
        {
            clearForm();
            MultiView1.ActiveViewIndex = 0;
        }

        protected void Lb_ViewAll_Click(object sender, EventArgs e)
        {
            try
            {
                GridView1.DataBind();
                lbl_FlagJob.Text = "";
                MultiView1.ActiveViewIndex = 2;
            }
            catch { }
        }
    }
}
