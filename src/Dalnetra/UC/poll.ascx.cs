/*
 * Admin control that lists the polls of the current admin language in a grid and edits them in a
 * second view of MultiView1. View 0 is the list, where a row can be opened, toggled or deleted;
 * view 1 is the editor, filled by setView for an existing poll or emptied by formCleaner for a new
 * one. btnSave's CommandName, set to "Edit" by setView and to "Insert" by formCleaner, together
 * with HF_ID decides whether saving updates or inserts. Dates are shown and entered as Persian
 * year, month and day dropdowns and converted to and from DateTime with PersianCalendar.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
    public partial class poll : UnSecureForm
    {

        TPoll clsPoll = new TPoll();
        /// <summary>
        /// Holds the rows setView last loaded; a new control instance is built for each request, so
        /// it does not carry over between postbacks.
        /// </summary>
        System.Data.DataTable dataTable = new System.Data.DataTable();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Failures of the Persian date helper are ignored so the page still loads.
            try
            {
                ClassPersianDate cp = new ClassPersianDate();
                cp.persianCal();
            }
            catch { }

            // Only the first request fills the hidden fields, resets the editor and binds the
            // grid; on postbacks the controls keep their view state and the handlers rebind when
            // needed.
            if (!IsPostBack)
            {
                Generals gn = new Generals();
                HFShopID.Value = gn.GetShopID().ToString();
                // This value is what btnSave later passes as UserID.
                HFUserID.Value = "1";
                formCleaner();
                BindPollList();
            }
        }

        protected void btnEditView_Command(object sender, CommandEventArgs e)
        {
            // CommandArgument carries the poll id of the clicked grid row.
            setView(Convert.ToInt32(e.CommandArgument.ToString()));
        }

        private void setView(int id)
        {
            try
            {
                // Only the first returned row is read; an empty result falls to the else branch
                // and stays on the list.
                dataTable = clsPoll.GetPoll_ByPollID(id);
                if (dataTable.Rows.Count > 0)
                {
                    HF_ID.Value = id.ToString();
                    txb_Question.Text = dataTable.Rows[0]["Question"].ToString();
                    txb_Thanks.Text = dataTable.Rows[0]["PollMessage"].ToString();
                    txb_Title.Text = (dataTable.Rows[0]["PollTitle"].ToString());
                    txb_Answer1.Text = (dataTable.Rows[0]["Answer1"].ToString());
                    txb_Answer10.Text = dataTable.Rows[0]["Answer10"].ToString();
                    txb_Answer2.Text = dataTable.Rows[0]["Answer2"].ToString();
                    txb_Answer3.Text = dataTable.Rows[0]["Answer3"].ToString();
                    txb_Answer4.Text = dataTable.Rows[0]["Answer4"].ToString();
                    txb_Answer5.Text = dataTable.Rows[0]["Answer5"].ToString();
                    txb_Answer6.Text = dataTable.Rows[0]["Answer6"].ToString();
                    txb_Answer7.Text = dataTable.Rows[0]["Answer7"].ToString();
                    txb_Answer8.Text = dataTable.Rows[0]["Answer8"].ToString();
                    txb_Answer9.Text =(dataTable.Rows[0]["Answer9"].ToString());
                    txb_CAnswer1.Text =(dataTable.Rows[0]["CountAnswer1"].ToString());
                    txb_CAnswer10.Text =(dataTable.Rows[0]["CountAnswer10"].ToString());
                    txb_CAnswer2.Text =(dataTable.Rows[0]["CountAnswer2"].ToString());
                    txb_CAnswer3.Text =(dataTable.Rows[0]["CountAnswer3"].ToString());
                    txb_CAnswer4.Text =(dataTable.Rows[0]["CountAnswer4"].ToString());
                    txb_CAnswer5.Text =(dataTable.Rows[0]["CountAnswer5"].ToString());
                    txb_CAnswer6.Text =(dataTable.Rows[0]["CountAnswer6"].ToString());
                    txb_CAnswer7.Text =(dataTable.Rows[0]["CountAnswer7"].ToString());
                    txb_CAnswer8.Text =(dataTable.Rows[0]["CountAnswer8"].ToString());
                    txb_CAnswer9.Text =(dataTable.Rows[0]["CountAnswer9"].ToString());


                    // Stored dates are read as DateTime and split into Persian parts; month and
                    // day indexes are the part minus one, which assumes lists ordered from 1, so
                    // Persian month 7 day 15 selects indexes 6 and 14.
                    System.Globalization.PersianCalendar PDate = new System.Globalization.PersianCalendar();
                    Drp_MonthFrom.SelectedIndex = -1;
                    Drp_MonthFrom.SelectedIndex = PDate.GetMonth(Convert.ToDateTime(dataTable.Rows[0]["DateFrom"].ToString())) - 1;
                    Drp_MonthTo.SelectedIndex = -1;
                    Drp_MonthTo.SelectedIndex = PDate.GetMonth(Convert.ToDateTime(dataTable.Rows[0]["DateTo"].ToString())) - 1;

                    Drp_DayFrom.SelectedIndex = -1;
                    Drp_DayFrom.SelectedIndex = PDate.GetDayOfMonth(Convert.ToDateTime(dataTable.Rows[0]["DateFrom"].ToString())) - 1;
                    Drp_DayTo.SelectedIndex = -1;
                    Drp_DayTo.SelectedIndex = PDate.GetDayOfMonth(Convert.ToDateTime(dataTable.Rows[0]["DateTo"].ToString())) - 1;

                    // Year lists run in descending order, so the year item is found by its text;
                    // clearing the selection first keeps the list from holding two selected items,
                    // which DropDownList rejects. A year not in the list makes FindByText return
                    // null, and the resulting exception lands in the catch, leaving the editor
                    // closed.
                    Drp_YearFrom.SelectedIndex = -1;
                    Drp_YearFrom.Items.FindByText(PDate.GetYear(Convert.ToDateTime
                        (dataTable.Rows[0]["DateFrom"].ToString())).ToString()).Selected = true;
                    Drp_YearTo.SelectedIndex = -1;
                    Drp_YearTo.Items.FindByText(PDate.GetYear(Convert.ToDateTime
                        (dataTable.Rows[0]["DateTo"].ToString())).ToString()).Selected = true;
  
                    // Kept so btnSave writes the poll's status back unchanged.
                    HiddenField_Status.Value = dataTable.Rows[0]["PollStatus"].ToString();
                    // Switches saving to update mode; HF_ID above names the row to update.
                    btnSave.CommandName = "Edit";
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    ShowMessage("Invalid Input", MessageType.Error);
                    MultiView1.ActiveViewIndex = 0;
                }
            }
            catch(Exception error)
            {
                // Any failure while filling, such as a missing column or an unconvertible date,
                // returns to the list with the exception text.
                ShowMessage(error.Message, MessageType.Error);
                MultiView1.ActiveViewIndex = 0;
            }
        }

        /// <summary>
        /// CommandName carries the numeric status to apply and CommandArgument the poll id; the
        /// grid is rebound so the row and its button label reflect the new status.
        /// </summary>
        protected void btnChangeStatus_Command(object sender, CommandEventArgs e)
        {
            int status = Convert.ToInt32(e.CommandName);
            int id = Convert.ToInt32(e.CommandArgument);
            clsPoll.Update_PollStatus(id, status);
            ShowMessage("عملیات انجام شد", MessageType.FinalAction);
            BindPollList();
        }
        protected void btnDelete_Command(object sender, CommandEventArgs e)
        {
            int id = Convert.ToInt32(e.CommandArgument);
            // Removes the poll named by CommandArgument; the rebind below drops it from the grid.
            clsPoll.DeletePoll_ByPollID(id);
            ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            BindPollList();
        }
        /// <summary>
        /// Reads every editor field, converts the Persian date dropdowns to DateTime and then
        /// inserts or updates according to its own CommandName. Nothing here is caught, so
        /// non-numeric text or an impossible date raises an exception from the handler before any
        /// database call.
        /// </summary>
        protected void btnSave_Command(object sender, CommandEventArgs e)
        {
            // formCleaner leaves this hidden field unchanged, so it keeps the value it last held.
            int status = Convert.ToInt32(HiddenField_Status.Value);
            int lang = Convert.ToInt32(CurrentLangAdmin);
            string Question = (txb_Question.Text);
            string Thanks = (txb_Thanks.Text);
            string Title = (txb_Title.Text);

            string Answer1=(txb_Answer1.Text);
            string Answer10 =(txb_Answer10.Text);
            string Answer2 = (txb_Answer2.Text);
            string Answer3 = (txb_Answer3.Text);
            string Answer4 = (txb_Answer4.Text);
            string Answer5 = (txb_Answer5.Text);
            string Answer6 = (txb_Answer6.Text);
            string Answer7 = (txb_Answer7.Text);
            string Answer8 = (txb_Answer8.Text);
            string Answer9 = (txb_Answer9.Text);


            // Each vote count must be integer text; formCleaner sets them to "0" so a new poll
            // passes this conversion.
            int Cancer1 = Convert.ToInt32(txb_CAnswer1.Text);
            int Cancer10 = Convert.ToInt32(txb_CAnswer10.Text);
            int Cancer2 = Convert.ToInt32(txb_CAnswer2.Text);
            int Cancer3 = Convert.ToInt32(txb_CAnswer3.Text);
            int Cancer4 = Convert.ToInt32(txb_CAnswer4.Text);
            int Cancer5 = Convert.ToInt32(txb_CAnswer5.Text);
            int Cancer6 = Convert.ToInt32(txb_CAnswer6.Text);
            int Cancer7 = Convert.ToInt32(txb_CAnswer7.Text);
            int Cancer8 = Convert.ToInt32(txb_CAnswer8.Text);
            int Cancer9 = Convert.ToInt32(txb_CAnswer9.Text);


            // The shop id is fetched again here instead of being read from HFShopID.
            int ShopID = new Generals().GetShopID();
            int UserID = Convert.ToInt32(HFUserID.Value);
            System.Globalization.PersianCalendar PDate = new System.Globalization.PersianCalendar();
            // This constructor reads the parts as a Persian date and yields the matching DateTime;
            // a day the month lacks, such as 31 in month 7 (months 7 to 11 have 30 days), throws
            // ArgumentOutOfRangeException.
            DateTime DateFrom = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue),
                Convert.ToInt32(Drp_MonthFrom.SelectedValue),
                Convert.ToInt32(Drp_DayFrom.SelectedValue), PDate);

            DateTime DateTo = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue),
                Convert.ToInt32(Drp_MonthTo.SelectedValue),
                Convert.ToInt32(Drp_DayTo.SelectedValue), PDate);

            // Any other CommandName neither inserts nor updates, yet the form is still cleared and
            // the success message shown.
            if (e.CommandName == "Insert")
            {
                clsPoll.Insert_PollItems(Title, status, DateFrom, DateTo, Question, Answer1, Answer2,
                    Answer3, Answer4, Answer5, Answer6, Answer7, Answer8, Answer9, Answer10, Cancer1,
                    Cancer2, Cancer3, Cancer4, Cancer5, Cancer6, Cancer7, Cancer8, Cancer9, Cancer10,
                    lang, ShopID, UserID, Thanks);
            }
            else if (e.CommandName == "Edit")
            {
                // HF_ID was set by setView when the poll was opened for editing.
                int id = Convert.ToInt32(HF_ID.Value);
                clsPoll.Update_PollItems(Title, status, DateFrom, DateTo, Question, Answer1, Answer2,
                    Answer3, Answer4, Answer5, Answer6, Answer7, Answer8, Answer9, Answer10, Cancer1,
                    Cancer2, Cancer3, Cancer4, Cancer5, Cancer6, Cancer7, Cancer8, Cancer9, Cancer10,
                    lang, ShopID, UserID, Thanks, id);
            }
            // Resets CommandName to "Insert", so the next save creates a poll unless setView runs
            // again.
            formCleaner();
            ShowMessage("اطلاعات شما ثبت شد", MessageType.FinalAction);
            BindPollList();
            MultiView1.ActiveViewIndex = 0;
        }

        /// <summary>
        /// Rebuilds both year lists in descending order: if the current Persian year is Y, the From
        /// list holds Y down to 1388 and the To list holds Y+2 down to 1388, each item's text
        /// doubling as its value.
        /// </summary>
        private void setdate()
        {
            Drp_YearFrom.Items.Clear();
            Drp_YearTo.Items.Clear();
            System.Globalization.PersianCalendar p_date = new System.Globalization.PersianCalendar();
            int year = p_date.GetYear(DateTime.Now);
            for (; year >= 1388; year--)
            {
                Drp_YearFrom.Items.Add(year.ToString());
            }
            year = p_date.GetYear(DateTime.Now.AddYears(2));
            for (; year >= 1388; year--)
            {
                Drp_YearTo.Items.Add(year.ToString());
            }
            // Preselects today's Persian month and day in both From and To, assuming month and day
            // lists ordered from 1.
            Drp_MonthFrom.SelectedIndex = Drp_MonthTo.SelectedIndex = p_date.GetMonth(DateTime.Now) - 1;
            Drp_DayFrom.SelectedIndex = Drp_DayTo.SelectedIndex = p_date.GetDayOfMonth(DateTime.Now) - 1;
        }

        /// <summary>
        /// Puts the editor in a blank insert state; HiddenField_Status is not touched.
        /// </summary>
        private void formCleaner()
        {
            HF_ID.Value =
            txb_Question.Text =
            txb_Thanks.Text =
            txb_Title.Text =
             txb_Answer1.Text =
             txb_Answer10.Text =
             txb_Answer2.Text =
            txb_Answer3.Text =
            txb_Answer4.Text =
            txb_Answer5.Text =
            txb_Answer6.Text =
            txb_Answer7.Text =
            txb_Answer8.Text =
            txb_Answer9.Text = 
             string.Empty;

            // Counts reset to "0" instead of empty so Convert.ToInt32 in btnSave succeeds.
            txb_CAnswer1.Text =
             txb_CAnswer10.Text =
            txb_CAnswer2.Text =
            txb_CAnswer3.Text =
            txb_CAnswer4.Text =
            txb_CAnswer5.Text =
            txb_CAnswer6.Text =
            txb_CAnswer7.Text =
            txb_CAnswer8.Text =
             txb_CAnswer9.Text ="0";
            setdate();
            btnSave.CommandName = "Insert";
        }

        /// <summary>
        /// Discards editor input and shows the list without rebinding it.
        /// </summary>
        protected void btn_back_Click(object sender, EventArgs e)
        {
            formCleaner();
            MultiView1.ActiveViewIndex = 0;
        }

        /// <summary>
        /// Opens an empty editor in insert mode; exceptions are swallowed, so on failure the view
        /// stays where it was.
        /// </summary>
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                formCleaner();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }

        /// <summary>
        /// Returns to a freshly bound list, discarding whatever the editor held.
        /// </summary>
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                formCleaner();
                BindPollList();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// The label depends on whether CommandName, the status this click would apply, is "0".
        /// </summary>
        protected void btnChangeStatus_DataBinding(object sender, EventArgs e)
        {
            LinkButton l = (LinkButton)sender;
            if (l.CommandName.ToString() == "0")
                l.Text = "فعال شود";
            else
                l.Text = "غیر فعال شود";
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // RowIndex counts within the current page, so the numbering restarts at 1 on every
            // page.
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.Cells[0].Text = (e.Row.RowIndex + 1).ToString();
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // GridView does not keep its data source between requests, so the new page only
            // appears after rebinding.
            GridView1.PageIndex = e.NewPageIndex;
            BindPollList();
        }

        /// <summary>
        /// Binds the polls of CurrentLangAdmin; any exception is ignored and the grid keeps its
        /// previous contents.
        /// </summary>
        private void BindPollList()
        {
            try
            {
                GridView1.DataSource = clsPoll.GetPoll_AllDatabyLnaguage(Convert.ToInt32(CurrentLangAdmin));
                GridView1.DataBind();
            }
            catch { }

        }

    }
}
