/*
 * Drives an admin user control that lists user accounts, searches them, edits one account, and
 * manages the user categories they belong to. MultiView1 holds the screens: 0 opens from
 * LinkButton1, 1 is the user grid, 2 the edit form, 3 follows errors, and 4 the category grid and
 * form. HiddenField_GridMode records whether Grid_News last showed the full list or a search, so
 * paging can rebuild the same data. HiddenField_Catg and HiddenField_CatId carry the category
 * form's new-or-edit state across postbacks. Most handlers swallow exceptions, so a failing call
 * leaves the current screen as it is.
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
using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
    public partial class users : UnSecureForm
    {
        /// <summary>
        /// Account supplies the user data and TCatg the category data; every bind and update goes
        /// through these two objects.
        /// </summary>
        Account AccClass = new Account();
        TCatg CatgClass = new TCatg();
        //_______________
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                // For Firefox only, reflection sets two non-public RadEditor fields to true,
                // marking the browser capabilities as already read and the browser as supported.
                System.Reflection.FieldInfo info = typeof(Telerik.WebControls.RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // This runs before the try block, so an exception here, such as from a missing
                // field, is not caught by it.
                info.SetValue(RadEditor1, true);

                System.Reflection.FieldInfo info2 = typeof(Telerik.WebControls.RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                info2.SetValue(RadEditor1, true);
            }
            try
            {
                // A CurrentLangAdmin of "1" switches the editor to the right-to-left skin; other
                // values keep its default.
                if (CurrentLangAdmin == "1") RadEditor1.Skin = "defaultrtl";

                // Lists, categories and dates are bound only on the first request; on postbacks
                // they come back from view state.
                if (!IsPostBack)
                {
                    BindList();
                    BindDrpCatg();
                    setdate();
                    // A usershgfdid query value opens the edit form and takes priority over
                    // groupmode; with neither, the user list is shown.
                    if (Request.QueryString["usershgfdid"] != null) setEditItems();
                    else if (Request.QueryString["groupmode"] != null) CatgBind();
                    else
                        MultiView1.ActiveViewIndex = 1;
                }
            }
            catch { }
        }


        private void setdate()
        {
            PersianCalendar pc = new PersianCalendar();
            //-------------------
            Drp_YearTo.Items.Clear();
            Drp_YearFrom.Items.Clear();
            // Fills both year lists from the current Persian year down to 1388. For current year
            // 1390 that gives 1390, 1389, 1388, newest first.
            int i = pc.GetYear(DateTime.Now);
            while (i >= 1388)
            {
                Drp_YearFrom.Items.Add(i.ToString());
                Drp_YearTo.Items.Add(i.ToString());
                i--;
            }
            // The selected index is the current Persian month or day minus one, which assumes the
            // month and day lists start at 1 and are in order. Only the year lists are rebuilt
            // here.
            Drp_MonthFrom.SelectedIndex = Drp_MonthTo.SelectedIndex = pc.GetMonth(DateTime.Now) - 1;
            Drp_DayFrom.SelectedIndex = Drp_DayTo.SelectedIndex = pc.GetDayOfMonth(DateTime.Now) - 1;
        }
        //_______________
        private void BindList()
        {
            try
            {
                // The grid shows all users for the admin language; a failure leaves the grid as it
                // was.
                Grid_News.DataSource = AccClass.GetAllUsers(Convert.ToInt32(CurrentLangAdmin));
                Grid_News.DataBind();
            }
            catch { }
        }

        private void BindDrpCatg()
        {
            try
            {
                Drp_CategoryE.Items.Clear();
                Drp_Groups.Items.Clear();
                // One category table feeds both dropdowns: Drp_Groups filters the search and
                // Drp_CategoryE sets a user's role. Both use CategoryName as text and Id as value,
                // in the table's order.
                DataTable DT = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin),103);
                for (int j = 0; j < DT.Rows.Count; j++)
                {
                    Drp_Groups.Items.Insert(j, DT.Rows[j]["CategoryName"].ToString());
                    Drp_Groups.Items[j].Value = DT.Rows[j]["Id"].ToString();
                    Drp_CategoryE.Items.Insert(j, DT.Rows[j]["CategoryName"].ToString());
                    Drp_CategoryE.Items[j].Value = DT.Rows[j]["Id"].ToString();
                }
            }
            catch { }
        }
        //_______________
        private void setEditItems()
        {
            try
            {
                // Rows[0] throws when no user matches the id, so an empty result reaches the catch
                // and shows the error screen.
                DataTable myRow = AccClass.GetUserByID(Convert.ToInt32(Request.QueryString["usershgfdid"]), Convert.ToInt32(CurrentLangAdmin));
                if (myRow.Rows[0] != null)
                {
                    lbl_AccountID.Text = myRow.Rows[0]["AccountID"].ToString();
                    lbl_Pdate.Text = myRow.Rows[0]["PDate"].ToString();
                    txb_Address.Text = myRow.Rows[0]["Address"].ToString();
                    txb_Email.Text = myRow.Rows[0]["eMail"].ToString();
                    txb_LastName.Text = myRow.Rows[0]["LastName"].ToString();
                    txb_Mobile.Text = myRow.Rows[0]["MobilTel"].ToString();
                    txb_Name.Text = myRow.Rows[0]["FirstName"].ToString();
                    txb_Tel.Text = myRow.Rows[0]["HomeTel"].ToString();
                    txb_UserName.Text = myRow.Rows[0]["UserName"].ToString();
                    txb_PostalCode.Text = myRow.Rows[0]["PostalCode"].ToString();
                    // Setting SelectedValue throws if the role is not among the bound categories,
                    // which also sends control to the catch.
                    Drp_CategoryE.SelectedValue = myRow.Rows[0]["Role"].ToString();
                    RadEditor1.Html = myRow.Rows[0]["AdminText"].ToString();
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    this.ShowMessage("خطا در ورود اطلاعات",MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch
            {
                this.ShowMessage("Error Detected", MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }
        //_______________
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty password box keeps the stored password, which is reloaded by account id
                // through the one-argument GetUserByID; any other text replaces it. lbl_AccountID,
                // filled by setEditItems, picks the account to update.
                AccClass.UpdateSomeUserItems(txb_Name.Text, txb_LastName.Text, txb_UserName.Text, txb_Pass.Text == "" ? AccClass.GetUserByID(Convert.ToInt32(lbl_AccountID.Text)).Rows[0]["Password"].ToString() : txb_Pass.Text, txb_Tel.Text, txb_Mobile.Text, txb_Address.Text, txb_Email.Text, Convert.ToInt32(lbl_AccountID.Text), Drp_CategoryE.SelectedValue, txb_PostalCode.Text, RadEditor1.Html);
                this.ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                BindList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch (Exception ex)
            {
                // On failure the exception text is shown and the error screen opens.
                this.ShowMessage(ex.Message, MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }
        //_______________
        protected void IB_ViewAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                BindList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        //_______________________
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Only data rows get the "row" CSS class; header, footer and pager rows keep theirs.
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }
        //------------
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches back to list mode so paging in Grid_News rebinds the full list and not
                // the last search.
                HiddenField_GridMode.Value = "list";
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        //------------
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                BindList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        //------------
        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers this one has no try block, so a failing bind surfaces as
            // an error.
            HiddenField_GridMode.Value = "list";
            BindList();
            MultiView1.ActiveViewIndex = 1;
        }
        //---------------------------------------- GroupUsers ------------------------------
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            CatgBind();
        }
        private void CatgBind()
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                BindCatg();
                // Resets the form to insert mode so an edit left open earlier does not turn the
                // next save into an update.
                HiddenField_Catg.Value = "new";
                MultiView1.ActiveViewIndex = 4;
                Txb_CatgName.Text = "";
            }
            catch { }
        }
        //_______________________________________
        private void BindCatg()
        {
            try
            {
                // Uses the same source as BindDrpCatg, so the grid and the dropdowns list the same
                // categories.
                Grid_Catg.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin),103);
                Grid_Catg.DataBind();
            }
            catch { }
        }
        //------------
        protected void Btn_InsertCatg_Click(object sender, EventArgs e)
        {
            try
            {
                // "new" inserts a category and "edit" updates the one whose id is in
                // HiddenField_CatId. Any other value changes nothing, but the form is still
                // cleared afterwards.
                if (HiddenField_Catg.Value == "new")
                {

                    // The checkbox becomes 1 or 0 through Convert.ToInt32. The literal 1 is passed
                    // as it is.
                    CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 103, Txb_CatgName.Text, Convert.ToInt32(ch_StatusCatg.Checked), 1);
                    BindCatg();
                    this.ShowMessage("ثبت با موفقیت انجام شد",MessageType.FinalAction);
                }
                else if (HiddenField_Catg.Value == "edit")
                {
                    CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, Convert.ToInt32(ch_StatusCatg.Checked));
                    BindCatg();
                    this.ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                    // Returns the form to insert mode once the update is done.
                    HiddenField_Catg.Value = "new";
                }
                Txb_CatgName.Text = "";
                ch_StatusCatg.Checked = false;
                // Rebinds the dropdowns so the user form and the search filter show the new or
                // renamed category.
                BindDrpCatg();
            }
            catch { }
        }
        //------------
        protected void delcard(object sender, CommandEventArgs e)
        {
            try
            {
                // Both deletes receive the same category id, DeleteNewsCatg first and
                // DeleteCategories second; if the first throws, the second never runs.
                CatgClass.DeleteNewsCatg(Convert.ToInt32(e.CommandArgument));
                CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                BindCatg();
                BindDrpCatg();
                this.ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch { }
        }
        //------------
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument holds the account id to delete; afterwards the full list is
                // rebound, whatever mode the grid was in.
                AccClass.DeleteUser(Convert.ToInt32(e.CommandArgument));
                BindList();
                this.ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch { }
        }
        //------------
        protected void editCatg(object sender, CommandEventArgs e)
        {
            try
            {
                // Loads the chosen category into the form and switches it to edit mode; the save
                // happens later in Btn_InsertCatg_Click.
                DataTable DT = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument));
                Txb_CatgName.Text = DT.Rows[0]["CategoryName"].ToString();
                // Convert.ToBoolean needs a Status value it can convert; otherwise the catch
                // leaves the form unchanged.
                ch_StatusCatg.Checked = Convert.ToBoolean(DT.Rows[0]["Status"]);
                HiddenField_Catg.Value = "edit";
                HiddenField_CatId.Value = e.CommandArgument.ToString();
                BindDrpCatg();
            }
            catch { }
        }
        //------------
        protected void Grid_Catg_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Catg.PageIndex = e.NewPageIndex;
            BindCatg();
        }
        //------------
        protected void Grid_News_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_News.PageIndex = e.NewPageIndex;
            // The grid is rebuilt from the source named by the mode field. A mode other than
            // "list" or "search" changes the page index without rebinding.
            if (HiddenField_GridMode.Value == "list") BindList();
            else if (HiddenField_GridMode.Value == "search") BindNewsList_Search();
        }
        //_______________
        private void BindNewsList_Search()
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                // Builds the range from the dropdowns in the Persian calendar. An impossible date,
                // such as day 31 in a 30-day month, throws and the catch leaves the grid
                // unchanged.
                DateTime FromDate = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue),pc);
                DateTime ToDate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue),pc);
                //_______________
                if (txb_SearchInfo.Text == string.Empty)
                {
                    Grid_News.DataSource = AccClass.GetAccSearchDate(Convert.ToInt32(CurrentLangAdmin), FromDate, ToDate, Drp_Groups.SelectedValue);
                    Grid_News.DataBind();
                }
                else
                {
                    Grid_News.DataSource = AccClass.GetSearchInfo(Convert.ToInt32(CurrentLangAdmin), txb_SearchInfo.Text);
                    Grid_News.DataBind();
                }
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }

        protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
        {
            // The mode is set before the search so later paging repeats the search and not the
            // full list.
            HiddenField_GridMode.Value = "search";
            BindNewsList_Search();
        }
        //-------------------------------------------------------------
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // k counts deleted rows so the right message can be chosen; with nothing checked,
                // a warning is shown.
                int k = 0;
                foreach (GridViewRow item in Grid_News.Rows)
                {
                    if (((CheckBox)item.Cells[0].FindControl("Ch_Select")).Checked)
                    {
                        // The hidden label lbl_T1 in each row holds that account's id.
                        string lblText = ((Label)item.Cells[0].FindControl("lbl_T1")).Text;
                        // Each checked row is deleted at once, so an exception partway leaves
                        // earlier rows deleted and no message shown.
                        AccClass.DeleteUser(Convert.ToInt32(lblText));
                        k++;
                    }
                }
                //---------
                BindList();
                if (k > 0) this.ShowMessage("حذف با موفقیت انجام شد",MessageType.FinalAction);
                else this.ShowMessage("موردی انتخاب نشده است", MessageType.Warning);
            }
            catch { }
        }
        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string CatgName;
                string T12;
                bool Ch_Status;
                int txb_Priority;
                foreach (GridViewRow item in Grid_Catg.Rows)
                {
                    CatgName = ((TextBox)item.Cells[0].FindControl("txb_CategoryName")).Text;
                    T12 = ((Label)item.Cells[0].FindControl("lbl_T12")).Text;
                    Ch_Status = ((CheckBox)item.Cells[1].FindControl("Ch_Status")).Checked;
                    // An empty or non-numeric priority makes Convert.ToInt32 throw, which shows
                    // the error message while rows already saved stay updated.
                    txb_Priority = Convert.ToInt32(((TextBox)item.Cells[2].FindControl("txb_Priority")).Text);
                    CatgClass.UpdateNameByIdInlineStatus(Convert.ToInt32(T12), CatgName, Convert.ToInt32(Ch_Status), txb_Priority);
                    // The success message is set once for every row, so it appears even if only
                    // some rows were saved before a later one failed.
                    this.ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);
                }
                // Rebinds the dropdowns first so renamed categories show in the user form and the
                // search filter.
                BindDrpCatg();
                BindCatg();
            }
            catch { this.ShowMessage("خطا در انجام عملیات", MessageType.Error); }
        }
    }
}
