using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySqlConnector;

namespace RAD.Dalnetra.UC
{
    /// <summary>
    /// Summary description for ticket
    /// </summary>
    public partial class ticket : BaseClass.UnSecureForm
    {
        TJob JobClass = new TJob();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // The value of this key is the job id; with it the detail view opens, without
                    // it the list view.
                    if (Request.QueryString["jhgfdretijhgd"] != null)
                        setDetail1();
                    else
                        MultiView1.ActiveViewIndex = 2;
                    // Runs only on first load; running it on a postback would append the years
                    // again.
                    setdate();
                }
            }
            catch
            {
            }
        }

        private void setdate()
        {
            System.Globalization.PersianCalendar pcSystemDate = new System.Globalization.PersianCalendar();

            int CurrentYear = pcSystemDate.GetYear(System.DateTime.Now);

            // Years go newest first down to 1387, e.g. 1403 gives 17 entries, 1403 to 1387.
            while (CurrentYear >= 1387)
            {
                Drp_YearFrom.Items.Add(CurrentYear.ToString());
                Drp_YearTo.Items.Add(CurrentYear.ToString());

                CurrentYear -= 1;
            }

            // The month list must hold months 1 to 12 in order and the day list days from 1, so
            // index n−1 selects today. Both ranges default to today.
            Drp_MonthTo.SelectedIndex = Drp_MonthFrom.SelectedIndex = (pcSystemDate.GetMonth(DateTime.Now) - 1);
            Drp_DayTo.SelectedIndex = Drp_DayFrom.SelectedIndex = (pcSystemDate.GetDayOfMonth(DateTime.Now) - 1);
        }

        private void setDetail1()
        {
            try
            {
                lbl_MSG.Text = "";
                // A non-numeric id, or no matching row at Rows[0], throws into the empty catch and
                // leaves the view unchanged.
                DataTable dt = JobClass.Get_JobsByID(Convert.ToInt32(Request.QueryString["jhgfdretijhgd"]));

                lbl_HidJobID.Text = dt.Rows[0]["ID"].ToString();
                lbl_HidProjID.Text = dt.Rows[0]["ProjID"].ToString();

                lbl_ProjName.Text = dt.Rows[0]["ProjName"].ToString();

                txb_Title2.Text = dt.Rows[0]["JobTitle"].ToString();
                txb_Comments3.Text = dt.Rows[0]["Comments"].ToString();

                lbl_Creator.Text = dt.Rows[0]["JobCreator"].ToString();

                lbl_Priority.Text = getPriority(Convert.ToInt32(dt.Rows[0]["Priority"]));
                lbl_Date.Text = dt.Rows[0]["PDate"].ToString();
                Ch_JStatus.Checked = Convert.ToBoolean(dt.Rows[0]["Status"]);

                // A closed job (status 1) cannot be confirmed again.
                if (Convert.ToInt32(dt.Rows[0]["Status"]) == 1)
                    BTN_OKJob.Enabled = false;
                else
                    BTN_OKJob.Enabled = true;

                MultiView1.ActiveViewIndex = 3;
            }
            catch
            {

            }
        }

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
            catch
            {
                return "نامشخص";
            }
        }

        protected void Btn_SubmitJob_Click(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.PersianCalendar pcSystemDate = new System.Globalization.PersianCalendar();

                // Parts are not zero-padded, e.g. year 1403, month 2, day 5 gives "1403/2/5".
                string date = pcSystemDate.GetYear(System.DateTime.Now) + "/" + pcSystemDate.GetMonth(System.DateTime.Now) + "/" + pcSystemDate.GetDayOfMonth(System.DateTime.Now);

                // With no "MyUUser" in session, ToString throws and the catch redirects to
                // Default.aspx.
                JobClass.InsertJobTitle(Session["MyUUser"].ToString(), txb_Title.Text, 0, 0, txb_Comments.Text, Convert.ToInt32(Drp_Priority.SelectedValue), System.DateTime.Now, date, Session["MyUUser"].ToString());

                lbl_MSG.Text = "ثبت ، با موفقیت انجام شد";
                clearForm();
            }
            catch
            {
                Response.Redirect("Default.aspx");
            }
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
                lbl_HidType.Text = "0";
                lbl_MSG.Text = "";

                bindGrid1();
            }
            catch
            {
            }
        }

        private void bindGrid1()
        {
            string cnnf = System.Configuration.ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection cnn = new MySqlConnection(cnnf);

            try
            {
                // lbl_HidType keeps the last search kind ("0" status, "1" date range), so paging
                // and deleting repeat it.
                if (lbl_HidType.Text == "0")
                {
                    DataTable dt;

                    if (RB_Worked.Checked)
                    {
                        dt = JobClass.Get_AdminJobs(1);
                        lbl_FlagJob.Text = "تیكتهای بسته شده :";
                    }
                    else
                    {
                        dt = JobClass.Get_AdminJobs(0);
                        lbl_FlagJob.Text = "تیكتهای باز :";
                    }

                    GridView1.DataSource = dt;
                    GridView1.DataBind();
                }
                else if (lbl_HidType.Text == "1")
                {
                    System.Globalization.PersianCalendar pcSystemDate = new System.Globalization.PersianCalendar();
                    // A day the Persian month lacks, such as 31 in month 7, throws; the catch only
                    // closes the connection and leaves the grid as it was.
                    DateTime df = new DateTime(System.Convert.ToInt32(Drp_YearFrom.SelectedValue), System.Convert.ToInt32(Drp_MonthFrom.SelectedValue), System.Convert.ToInt32(Drp_DayFrom.SelectedValue), pcSystemDate);
                    DateTime dt = new DateTime(System.Convert.ToInt32(Drp_YearTo.SelectedValue), System.Convert.ToInt32(Drp_MonthTo.SelectedValue), System.Convert.ToInt32(Drp_DayTo.SelectedValue), pcSystemDate);
                    // BETWEEN is inclusive, so moving the end to the next midnight takes in the
                    // whole "to" day. For example, a 10th at 00:00 becomes the 11th at 00:00.
                    dt = dt.AddDays(1);

                    string st1 = "";

                    st1 = "select * from view_ticketsearch where username1 <> 'Admin' AND edate1 between @DateFrom and @DateTo order by edate1 desc";
                    MySqlDataAdapter cmd1 = new MySqlDataAdapter(st1, cnn);
                    cmd1.SelectCommand.Parameters.AddWithValue("@DateFrom", df);
                    cmd1.SelectCommand.Parameters.AddWithValue("@DateTo", dt);
                    System.Data.DataSet ds1 = new System.Data.DataSet();

                    cnn.Open();
                    cmd1.Fill(ds1, "t1");
                    cnn.Close();

                    GridView1.DataSource = ds1.Tables[0];
                    GridView1.DataBind();
                }
            }
            catch
            {
                cnn.Close();
            }
        }

        protected void BTN_OKJob_Click(object sender, EventArgs e)
        {
            try
            {
                JobClass.Update_Status(Convert.ToInt32(lbl_HidJobID.Text));
                lbl_MSG.Text = "تائید با موفقیت انجام شد";
                MultiView1.ActiveViewIndex = 2;
            }
            catch
            {
            }
        }

        protected void DelCat(object sender, CommandEventArgs e)
        {
            string cnnf = System.Configuration.ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection cnn = new MySqlConnection(cnnf);

            try
            {

                // Both deletes share @ID, so a job's answers go with its title.
                string st = "delete from tjobtitle where ID=@ID; delete from tjobanswer where JobID=@ID";

                MySqlCommand cmd = new MySqlCommand(st, cnn);
                cmd.Parameters.AddWithValue("@ID", e.CommandArgument.ToString());
                cnn.Open();
                cmd.ExecuteNonQuery();
                cnn.Close();

                lbl_MSG.Text = "حذف با موفقیت انجام شد";
                bindGrid1();
            }
            catch
            {
                cnn.Close();
            }
        }

        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.PersianCalendar pcSystemDate = new System.Globalization.PersianCalendar();
                string date = pcSystemDate.GetYear(System.DateTime.Now) + "/" + pcSystemDate.GetMonth(System.DateTime.Now) + "/" + pcSystemDate.GetDayOfMonth(System.DateTime.Now);
                string fileName = "nofile";

                if (FileUpload1.HasFile)
                {
                    // The prefix is day of year, millisecond and minute, e.g. 45, 123 and 7 give
                    // "451237_report.pdf". The prefix leaves the extension unchanged for the
                    // check.
                    fileName = System.DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond.ToString() + System.DateTime.Now.Minute.ToString() + "_" + System.IO.Path.GetFileName(FileUpload1.FileName);
                    // A rejected file also stops the answer text from being recorded.
                    if (!settingcms.IsAttachmentFileName(fileName))
                    {
                        lbl_MSG.Text = "خطا در انجام عملیات";
                        return;
                    }
                    FileUpload1.SaveAs(Server.MapPath(@"../files/") + fileName);
                }

                // "nofile" is stored as the file name when nothing was uploaded.
                JobClass.InsertJobAnswer(Convert.ToInt32(lbl_HidJobID.Text), "noTitle", 1, 0, txb_Comments2.Text, System.DateTime.Now, date, "Admin", fileName);

                lbl_MSG.Text = "پاسخ جدید با موفقیت ثبت شد";
                GridView2.DataBind();
                txb_Comments2.Text = "";
            }
            catch
            {
            }
        }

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

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before bindGrid1 reloads the data.
            GridView1.PageIndex = e.NewPageIndex;
            bindGrid1();
        }

        protected void btn_FindByDate_Click(object sender, EventArgs e)
        {
            try
            {
                lbl_HidType.Text = "1";
                lbl_MSG.Text = "";

                bindGrid1();
            }
            catch
            {
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("?current=ticket&jhgfdretijhgd=" + Txb_Idd.Text);
            }
            catch
            {

            }
        }
    }
}
