/*
 * Shows site visit statistics. It fills counter labels for today, yesterday, two days before and
 * an overall total, draws a daily chart over a Persian-calendar date range, and shows a paged
 * grid. On the first load it fills the year lists, sets the range to the last fifteen days and
 * builds the report; the counters are refilled on every request. CreateCharts turns the first
 * result table into comma-separated strings, stores them in Session under LogDate, gVisitedUser
 * and mVisitedUser, and binds the second table to the grid. The report button and grid paging
 * rebuild the same data through FillMyChart, which also rejects a start date that falls after the
 * end date.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using RAD.BLL;
using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
    public partial class SChart : UnSecureForm
    {
        private string imageName;

        protected void Page_Load(object sender, EventArgs e)
        {
            // setdate must run before FillReport, because FillReport reads the drop-downs that
            // setdate fills and preselects.
            if (!IsPostBack)
            {
                setdate();
                fillList();
                try
                {
                    // A failure building the first report is caught here, so the counters below
                    // still load.
                    FillReport();
                }
                catch
                {
                }

            }
            // This sits outside the IsPostBack check, so the counters and the online count are
            // refreshed on every request.
            fillCurrent();
        }
        
        /// <summary>
        /// Reads four tables from Log.GetHomeStatistics and expects one row in each. Going by the
        /// labels they fill, table 0 is today, 1 is yesterday, 2 is two days before and 3 is the
        /// overall total. Each block has its own try, so a missing table or row only sets its own
        /// pair of labels to dashes.
        /// </summary>
        private void fillCurrent()
        {
            DataSet ds = new DataSet();
            ds = Log.GetHomeStatistics();
            try
            {
                lbl_Today.Text = ds.Tables[0].Rows[0]["mVisitedUser"].ToString();
                // The G label shows gVisitedUser minus mVisitedUser; for example, 120 and 45 give
                // 75.
                lbl_GTody.Text = (Convert.ToInt32(ds.Tables[0].Rows[0]["gVisitedUser"]) - Convert.ToInt32(ds.Tables[0].Rows[0]["mVisitedUser"])).ToString();
            }
            catch (Exception ex)
            {
                lbl_GTody.Text = lbl_Today.Text = "---";
            }
            try
            {
                // The earlier-day tables use the column names SgVisitedUser and SmVisitedUser
                // instead of gVisitedUser and mVisitedUser.
                lbl_Yesterday.Text = ds.Tables[1].Rows[0]["SmVisitedUser"].ToString();
                lbl_GYesterday.Text = (Convert.ToInt32(ds.Tables[1].Rows[0]["SgVisitedUser"]) - Convert.ToInt32(ds.Tables[1].Rows[0]["SmVisitedUser"])).ToString();
            }
            catch (Exception ex)
            {
                lbl_GYesterday.Text = lbl_Yesterday.Text = "---";
            }
            try
            {
                lbl_2dayBefore.Text = ds.Tables[2].Rows[0]["SmVisitedUser"].ToString();
                lbl_G2dayBefore.Text = (Convert.ToInt32(ds.Tables[2].Rows[0]["SgVisitedUser"]) - Convert.ToInt32(ds.Tables[2].Rows[0]["SmVisitedUser"])).ToString();
            }
            catch (Exception ex)
            {
                lbl_G2dayBefore.Text = lbl_2dayBefore.Text = "---";
            }
            try
            {
                lbl_MALL.Text = ds.Tables[3].Rows[0]["SmVisitedUser"].ToString();
                lbl_GALL.Text = (Convert.ToInt32(ds.Tables[3].Rows[0]["SgVisitedUser"]) - Convert.ToInt32(ds.Tables[3].Rows[0]["SmVisitedUser"])).ToString();
            }
            catch (Exception ex)
            {
                lbl_GALL.Text = lbl_MALL.Text = "---";
            }
            // Convert.ToString turns a missing OnlineUsers entry into an empty string, so the
            // label shows only the prefix.
            lbl_Online.Text = "بازدیدکننده آنلاین : " + Convert.ToString(Application["OnlineUsers"]);
        }
        /// <summary>
        /// Fills both year lists from the current Persian year down to 1390, newest first, then
        /// preselects month and day for a range that runs from fifteen days ago to today.
        /// </summary>
        private void setdate()
        {
            PersianCalendar pc = new PersianCalendar();
            for (int i = pc.GetYear(DateTime.Now); i >= 1390; i--)
            {
                Drp_YearFrom.Items.Add(i.ToString());
                Drp_YearTo.Items.Add(i.ToString());
            }

            // The index is the value minus one, so the month and day lists must start at 1; for
            // example, Persian month 7, day 3 selects indices 6 and 2. The year lists stay at
            // index 0, which is the current year.
            Drp_MonthFrom.SelectedIndex = pc.GetMonth(DateTime.Now.AddDays(-15)) - 1;
            Drp_DayFrom.SelectedIndex = pc.GetDayOfMonth(DateTime.Now.AddDays(-15)) - 1;

            Drp_MonthTo.SelectedIndex = pc.GetMonth(DateTime.Now) - 1;
            Drp_DayTo.SelectedIndex = pc.GetDayOfMonth(DateTime.Now) - 1;
        }

        private void fillList()
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the selected Persian year, month and day into DateTime values through the
        /// constructor overload that takes a Calendar, clears DataDate and DataValue in Session,
        /// and charts the range.
        /// </summary>
        private void FillReport()
        {
            PersianCalendar pc = new PersianCalendar();
            // Throws if the chosen day does not exist in that Persian month, such as day 31 in
            // month 7; the try in Page_Load catches it.
            DateTime FromDate = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue), pc);
            DateTime ToDate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), pc);

            Session["DataDate"] = Session["DataValue"] = "";
            CreateCharts(Log.SelectChart(FromDate, ToDate));
        }

        public void CreateCharts(DataSet ds)
        {
            try
            {
                DataTable TaskData = ds.Tables[0];

                Session["Title"] = "نمودار تغییرات روزانه بازدیدهای سایت";

                // Clearing the entries first stops new values from being appended to strings left
                // by an earlier request.
                Session["LogDate"] = Session["gVisitedUser"] = Session["mVisitedUser"] = string.Empty;

                // Walks the rows from last to first, so if the query returns the newest rows
                // first, the strings run oldest to newest.
                for (int i = TaskData.Rows.Count - 1; i > -1; i--)
                {
                    // Each date is added as a quoted Persian month/day followed by a space and a
                    // comma; three rows give 'm/d' ,'m/d' ,'m/d' ,
                    Session["LogDate"] = Session["LogDate"] + "'" +
                                         GetDate(Convert.ToDateTime(TaskData.Rows[i][0].ToString())) + "' ,";
                    Session["gVisitedUser"] = Session["gVisitedUser"] + TaskData.Rows[i][1].ToString() + " ,";
                    Session["mVisitedUser"] = Session["mVisitedUser"] + TaskData.Rows[i][2].ToString() + " ,";
                }
                // Removes the trailing comma left by the loop. With zero rows the string is empty
                // and Remove throws, so the catch blanks all three entries and the grid is not
                // bound.
                Session["LogDate"] = Session["LogDate"].ToString().Remove(Session["LogDate"].ToString().Length - 1, 1);
                Session["gVisitedUser"] = Session["gVisitedUser"].ToString().Remove(Session["gVisitedUser"].ToString().Length - 1, 1);
                Session["mVisitedUser"] = Session["mVisitedUser"].ToString().Remove(Session["mVisitedUser"].ToString().Length - 1, 1);

                GridView1.DataSource = ds.Tables[1];
                GridView1.DataBind();
            }
            catch
            {
                Session["LogDate"] = Session["mVisitedUser"] = Session["gVisitedUser"] = "";
            }
        }

        /// <summary>
        /// Formats the Persian month and day only, with no year or zero padding; day 5 of month 1
        /// gives 1/5.
        /// </summary>
        public string GetDate(DateTime dt)
        {
            PersianCalendar P = new PersianCalendar();
            return P.GetMonth(dt) + "/" + P.GetDayOfMonth(dt);
        }

        protected void btn_Report_Click(object sender, ImageClickEventArgs e)
        {
            // Returns the grid to the first page, because a new range may have fewer pages than
            // the current index.
            GridView1.PageIndex = 0;
            FillMyChart();
        }

        /// <summary>
        /// Builds the dates the same way FillReport does, but a start date after the end date shows
        /// a warning instead of charting. An invalid day throws before Session is touched and the
        /// exception is caught, so the previous chart strings stay in place.
        /// </summary>
        private void FillMyChart()
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                DateTime FromDate = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue), pc);
                DateTime ToDate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), pc);

                Session["DataDate"] = Session["DataValue"] = "";
                if (FromDate > ToDate )
                {
                    ShowMessage("بازه انتخاب شده درست نمی باشد", RAD.BaseClass.MessageType.Warning);
                }
                else
                CreateCharts(Log.SelectChart(FromDate, ToDate));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the whole report for the new page, which also refreshes the chart strings in
        /// Session.
        /// </summary>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            FillMyChart();
        }
    }


}
