/*
 * Runs a ticket page for a logged-in user, switching one MultiView between a new-ticket form, a
 * ticket list and a ticket detail view. Page_Load sends users who are not logged in to the login
 * route. On the first request it opens the detail view when the route carries a Sel job ID, and
 * the list view otherwise. The click handlers call TJob to insert tickets, list the user's tickets
 * by a status flag, update a ticket's status and add answers. They use the job ID that setDetail
 * stored in hidden labels. Failures either redirect to the login route or are ignored with no
 * message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Globalization;

namespace RAD.fa.UC
{
    public class ticket : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// Data-access object for tickets; every handler below goes through it, and a new instance
        /// is created with each page instance.
        /// </summary>
        private TJob JobClass = new TJob();

        protected LinkButton Lb_ViewAll;
        protected LinkButton Lb_New;
        protected MultiView MultiView1;
        protected View View1;
        protected TextBox txb_Title;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txb_Comments;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected DropDownList Drp_Priority;
        protected Button Btn_SubmitJob;
        protected View View2;
        protected View View3;
        protected RadioButton Rb_NotWorked;
        protected RadioButton RB_Worked;
        protected Button Btn_Find;
        protected Label lbl_FlagJob;
        protected GridView GridView1;
        protected View View4;
        protected TextBox txb_Title2;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected Label lbl_Creator;
        protected Label lbl_Priority;
        protected Label lbl_Date;
        protected Label lbl_HidJobID;
        protected Label lbl_HidProjID;
        protected TextBox txb_Comments3;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected CheckBox Ch_JStatus;
        protected Label lbl_ProjName;
        protected Button BTN_OKJob;
        protected GridView GridView2;
        protected SqlDataSource SqlDataSource4;
        protected TextBox txb_Comments2;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected Button Btn_Insert;
        protected Label lbl_HidID;
        protected Label lbl_HidAnsJobID;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // isLoginbool comes from the base form; a false result ends the request with a
                // redirect to the login route, so nothing below runs for users who are not logged
                // in.
                if (!isLoginbool())
                    Response.Redirect("/fa/vlogin/3");
                else
                {
                    // Only the first GET picks the view; on postbacks the active view index comes
                    // back from view state and the button handlers change it.
                    if (!IsPostBack)
                    {
                        if(Page.RouteData.Values["Sel"] != null)
                            setDetail();
                        else
                            MultiView1.ActiveViewIndex = 2;
                    }
                }
            }
            catch 
            {
                // Any exception during the login check or view setup is handled like a missing
                // login.
                Response.Redirect("/fa/vlogin/3");
            }
        }
        
        /// <summary>
        /// Loads the job named by the route value Sel and fills the detail view from its first row.
        /// The ticket is shown only when the row's UserName equals the current user; for anyone
        /// else the method returns without switching views.
        /// </summary>
        private void setDetail()
        {
            try
            {
                // A non-numeric Sel, or an empty result where Rows[0] does not exist, throws here
                // and the empty catch swallows it, so the view stays unchanged.
                DataTable dtDetail = JobClass.Get_JobsByID(Convert.ToInt32(Page.RouteData.Values["Sel"]));
                if (dtDetail.Rows[0]["UserName"].ToString() != MyUser_Name)
                    return;
                // The job and project IDs are kept as label text so that BTN_OKJob_Click and
                // Btn_Insert_Click can read them back on later postbacks.
                lbl_HidJobID.Text = dtDetail.Rows[0]["ID"].ToString();
                lbl_HidProjID.Text = dtDetail.Rows[0]["ProjID"].ToString();
                lbl_ProjName.Text = dtDetail.Rows[0]["ProjName"].ToString();
                txb_Title2.Text = dtDetail.Rows[0]["JobTitle"].ToString();

                txb_Comments3.Text = dtDetail.Rows[0]["Comments"].ToString();
                lbl_Creator.Text = dtDetail.Rows[0]["JobCreator"].ToString();
                lbl_Priority.Text = getPriority(Convert.ToInt32(dtDetail.Rows[0]["Priority"]));
                lbl_Date.Text = dtDetail.Rows[0]["PDate"].ToString();
                // Status is read as a boolean for the check box and as an integer for the button:
                // a value of 1 disables BTN_OKJob, and any other value enables it.
                Ch_JStatus.Checked = Convert.ToBoolean(dtDetail.Rows[0]["Status"]);
                if (Convert.ToInt32(dtDetail.Rows[0]["Status"]) == 1)
                    BTN_OKJob.Enabled = false;
                else
                    BTN_OKJob.Enabled = true;

                // Index 3 is set last, so a failure above never shows a half-filled detail view.
                MultiView1.ActiveViewIndex = 3;
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the stored priority codes 0 to 3 to fixed Persian labels; any other value, for
        /// example 4 or -1, falls to the default label.
        /// </summary>
        public string getPriority(int p)
        {
            try
            {
                switch(p)
                {
                    case 0 : return "کم";
                    case 1: return "متوسط";
                    case 2 : return "فوری";
                    case 3 : return "خیلی فوری";
                    default : return "نا مشخص";
                 }
            }
            catch
            {
                return "نامشخص";
        }
        }

        protected void Btn_SubmitJob_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the Persian (Solar Hijri) date as year/month/day with no zero padding, so
                // a single-digit month or day stays one digit; it is stored alongside
                // DateTime.Now.
                PersianCalendar pc = new PersianCalendar();
                string d = pc.GetYear(DateTime.Now).ToString() + "/" + pc.GetMonth(DateTime.Now).ToString() + "/" +
                           pc.GetDayOfMonth(DateTime.Now).ToString();
                // The current user is passed both first and last, and the priority comes from the
                // dropdown's selected value; a non-numeric value throws, and the catch then
                // redirects to login.
                JobClass.InsertJobTitle(MyUser_Name, txb_Title.Text, 0, 0, txb_Comments.Text,
                                        Convert.ToInt32(Drp_Priority.SelectedValue), DateTime.Now, d, MyUser_Name);
                ShowMessage("ثبت ، با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                // Only the title and comments are cleared; the priority selection keeps its last
                // value.
                clearForm();
            }
            catch
            {
                Response.Redirect("/fa/vlogin/3");
            }
        }

        /// <summary>
        /// Resets the two text fields of the new-ticket form; both a successful submit and
        /// Lb_New_Click use it.
        /// </summary>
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
                // When RB_Worked is checked the query uses status flag 1, otherwise flag 0; the
                // header label is set to match the list that was chosen.
                if (RB_Worked.Checked)
                {
                    dt = JobClass.Get_MyJobs(MyUser_Name,1);
                    lbl_FlagJob.Text = "تیكتهای بسته شده :";
                }
                else
                {
                    dt = JobClass.Get_MyJobs(MyUser_Name,0);
                    lbl_FlagJob.Text = "تیكتهای باز :";
                }
                // The grid is bound to the filtered table for this request only; the DataTable is
                // not kept between postbacks.
                GridView1.DataSource = dt;
                GridView1.DataBind();
            }
            catch
            {
                Response.Redirect("/fa/vlogin/3");
            }
        }

        /// <summary>
        /// Updates the status of the job whose ID setDetail stored in lbl_HidJobID, then returns to
        /// the list view. An empty or non-numeric label makes Convert.ToInt32 throw, and that error
        /// is ignored with no message.
        /// </summary>
        protected void BTN_OKJob_Click(object sender, EventArgs e)
        {
            try
            {
                JobClass.Update_Status(Convert.ToInt32(lbl_HidJobID.Text));
                ShowMessage("تائید با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                MultiView1.ActiveViewIndex = 2;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an answer to the job shown in the detail view, reusing the title from txb_Title2
        /// and the text from txb_Comments2, with the fixed file value nofile.
        /// </summary>
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                string d = pc.GetYear(DateTime.Now).ToString() + "/" + pc.GetMonth(DateTime.Now).ToString() + "/" +
                           pc.GetDayOfMonth(DateTime.Now).ToString();
                JobClass.InsertJobAnswer(Convert.ToInt32(lbl_HidJobID.Text), txb_Title2.Text, 1, 0, txb_Comments2.Text, DateTime.Now, d, MyUser_Name, "nofile");
                ShowMessage("پاسخ جدید با موفقیت ثبت شد", RAD.BaseClass.MessageType.FinalAction);
                // Rebinding GridView2 after the insert refreshes the answer list, so the new entry
                // appears in this response.
                GridView2.DataBind();
                txb_Comments2.Text = "";
            }
            catch
            {
            }
        }

        protected void Lb_New_Click(object sender, EventArgs e)
        {
            clearForm();
            MultiView1.ActiveViewIndex = 0;
        }

        /// <summary>
        /// Runs GridView1's binding again without assigning a DataSource, clears the status header
        /// and shows the list view.
        /// </summary>
        protected void Lb_ViewAll_Click(object sender, EventArgs e)
        {
            try
            {
                GridView1.DataBind();
                lbl_FlagJob.Text = "";
                MultiView1.ActiveViewIndex = 2;
            }
            catch
            {
            }
        }
    }
}
