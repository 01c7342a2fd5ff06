/*
 * Admin user control that lists, searches, creates, edits and deletes project entries and manages
 * the categories they are filed under, all through one MultiView whose panels are switched by
 * index. Page_Load fills the list, the category drop-downs, the Persian-calendar date drop-downs
 * and the default thumbnail width on the first request, then picks a panel from the query string.
 * Insert and update handlers save an optional uploaded image under a generated name, optionally
 * shrink it to a set width, and pass the form values to TProjects. Hidden fields carry state
 * across postbacks: HiddenField_GridMode picks whether a rebind lists everything or reruns the
 * date search, and HiddenField_Catg picks whether the category form inserts or renames.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using Telerik.WebControls;

namespace RAD.Dalnetra.UC
{
    public partial class projects : BaseClass.UnSecureForm
    {

        #region Variables

            /// <summary>
            /// Data-access object for the entries; every list, search, insert, update, priority and
            /// delete call goes through it.
            /// </summary>
            TProjects NewsClass = new TProjects();

            /// <summary>
            /// Category data-access object, shared by the category grid, the three category
            /// drop-downs and the category insert, rename and delete handlers.
            /// </summary>
            TCatg CatgClass = new TCatg();

            /// <summary>
            /// Used only by SetResizePicInfo to read the default image width for the current admin
            /// language.
            /// </summary>
            Company CoClass = new Company();
            /// <summary>
            /// Holds the single entry row loaded by setEditItems; nothing else reads it.
            /// </summary>
            DataTable NTable;
        #endregion


        /// <summary>
        /// Runs on every request, but data binding and panel selection happen only on the first
        /// GET. Later postbacks keep control state from view state and leave panel changes to the
        /// event handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // When the browser is Firefox, two private RadEditor fields are set through
            // reflection. The editor then treats browser detection as already done and the browser
            // as supported. The same steps are repeated for RadEditor2 below, because each editor
            // instance keeps its own copy of these fields.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                System.Reflection.FieldInfo browserCps = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                browserCps.SetValue(RadEditor1, true);

                System.Reflection.FieldInfo _isSupportedBrowser = typeof(RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                _isSupportedBrowser.SetValue(RadEditor1, true);
            }

            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                System.Reflection.FieldInfo browserCps = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                browserCps.SetValue(RadEditor2, true);

                System.Reflection.FieldInfo _isSupportedBrowser = typeof(RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                _isSupportedBrowser.SetValue(RadEditor2, true);
            }
            try
            {
                // Admin language "1" switches both editors to the right-to-left skin. This runs on
                // every request, not only the first.
                if (CurrentLangAdmin == "1")
                {
                    RadEditor1.Skin = "defaultrtl";
                    RadEditor2.Skin = "defaultrtl";
                }

                // The date lists must be filled by setdate before setEditItems runs. setEditItems
                // selects the end date by value, and that fails if the year is not yet in
                // Drp_YearTo1.
                if (!IsPostBack)
                {
                    BindNewsList();
                    BindDrpCatg();
                    setdate();
                    SetResizePicInfo();
                    // A newshgfdid query value opens the edit panel for that entry. If it is
                    // absent, a mode value opens the category panel, and with neither the list
                    // panel (view 1) is shown.
                    if (Request.QueryString["newshgfdid"] != null)
                        setEditItems();
                    else
                        if (Request.QueryString["mode"] != null)
                            CatgBind();
                        else
                            MultiView1.ActiveViewIndex = 1;
                }
            }
            catch
            {
            }
        }

        #region Functions

            /// <summary>
            /// Copies NewsImgW from the first company row for the current language into both the
            /// insert and edit width boxes. With zero rows the boxes are left unchanged. If the
            /// lookup or conversion throws, both fall back to "80".
            /// </summary>
            private void SetResizePicInfo()
            {
                DataTable dt;

                try
                {
                    dt = CoClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                    if (dt.Rows.Count > 0)
                        txb_NewImgW.Text = txb_NewImgWE.Text = dt.Rows[0]["NewsImgW"].ToString();
                }
                catch
                {
                    txb_NewImgW.Text = txb_NewImgWE.Text = "80";
                }
            }

            /// <summary>
            /// Fills the four year drop-downs with Persian years in descending order and preselects
            /// today's Persian date in the four from/to date groups.
            /// </summary>
            private void setdate()
            {
                System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();

                Drp_YearTo.Items.Clear();
                Drp_YearTo0.Items.Clear();
                Drp_YearFrom.Items.Clear();
                Drp_YearTo1.Items.Clear();

                // The list starts ten years ahead. If now plus ten years falls in Persian year Y,
                // the lists hold Y, Y-1, … down to 1370, that is Y-1369 entries.
                int year = p.GetYear(System.DateTime.Now.AddYears(10));
                while (year >= 1370)
                {
                    Drp_YearFrom.Items.Add(year.ToString());
                    Drp_YearTo.Items.Add(year.ToString());
                    Drp_YearTo0.Items.Add(year.ToString());
                    Drp_YearTo1.Items.Add(year.ToString());
                    year--;
                }
                // Month and day are chosen by position, so a Persian month of 5 selects index 4
                // and day 1 selects index 0. The year is chosen by value because the year list
                // runs in descending order.
                Drp_MonthFrom.SelectedIndex = Drp_MonthTo.SelectedIndex = Drp_MonthTo0.SelectedIndex = Drp_MonthTo1.SelectedIndex = p.GetMonth(System.DateTime.Now) - 1;
                Drp_DayFrom.SelectedIndex = Drp_DayTo.SelectedIndex = Drp_DayTo0.SelectedIndex = Drp_DayTo1.SelectedIndex = p.GetDayOfMonth(System.DateTime.Now) - 1;

                Drp_YearFrom.SelectedValue = Drp_YearTo.SelectedValue = Drp_YearTo0.SelectedValue = Drp_YearTo1.SelectedValue = p.GetYear(System.DateTime.Now).ToString();
            }

            /// <summary>
            /// Binds the grid to every entry in the current admin language; the grid's own
            /// PageIndex decides which page is shown.
            /// </summary>
            private void BindNewsList()
            {
                try
                {
                    Grid_News.DataSource = NewsClass.GetAllNews(Convert.ToInt32(CurrentLangAdmin));
                    Grid_News.DataBind();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Clears and refills the insert, edit and search category drop-downs from one query.
            /// Each item gets CategoryName as text and Id as value. It is called again after any
            /// category change so all three lists stay in step with the category grid.
            /// </summary>
            private void BindDrpCatg()
            {
                try
                {
                    Drp_Category.Items.Clear();
                    Drp_CategoryE.Items.Clear();
                    Drp_Groups.Items.Clear();
                    DataTable dt = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 111);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Drp_Category.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                        Drp_Category.Items[i].Value = dt.Rows[i]["Id"].ToString();

                        Drp_Groups.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                        Drp_Groups.Items[i].Value = dt.Rows[i]["Id"].ToString();

                        Drp_CategoryE.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                        Drp_CategoryE.Items[i].Value = dt.Rows[i]["Id"].ToString();
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Loads the entry named by the newshgfdid query value into the edit panel and shows it
            /// as view 2. With no matching row, or on any exception, it shows an error and switches
            /// to view 3.
            /// </summary>
            private void setEditItems()
            {
                try
                {
                    NTable = NewsClass.GetByNewsID(Convert.ToInt32(Request.QueryString["newshgfdid"]), Convert.ToInt32(CurrentLangAdmin));
                    if (NTable.Rows.Count > 0)
                    {
                        // The id and the current image name are kept in labels. Btn_Update_Click
                        // reads the id to know which row to update, and reuses the image name when
                        // no new file is uploaded.
                        lbl_HidNewsID.Text = Request.QueryString["newshgfdid"].ToString();
                        Drp_CategoryE.SelectedValue = NTable.Rows[0]["Category"].ToString();
                        txb_ESmallDesc.Text = NTable.Rows[0]["SmallDesc"].ToString();
                        txb_ETitle.Text = NTable.Rows[0]["Title"].ToString();
                        RadEditor2.Html = NTable.Rows[0]["Comment"].ToString();
                        lbl_HidImg.Text = NTable.Rows[0]["SmallPic"].ToString();
                        Img_Pic.ImageUrl = "../../eimg/" + NTable.Rows[0]["SmallPic"].ToString();
                        lbl_Date.Text = NTable.Rows[0]["PDate"].ToString();
                        // Status and ShowPlace are stored as integers. 0 converts to false and any
                        // other number to true.
                        ch_Status.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["Status"]));
                        txb_PriorityE.Text = NTable.Rows[0]["Priority"].ToString();
                        txb_VisitE.Text = NTable.Rows[0]["VisitCount"].ToString();

                        Ch_ShowPlaceE.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["ShowPlace"]));
                        System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
                        // The stored end date is split into Persian year, month and day and
                        // selected by value. A date in the seventh Persian month selects the month
                        // item whose value is "7".
                        Drp_YearTo1.SelectedValue = p.GetYear(Convert.ToDateTime(NTable.Rows[0]["EndDate"])).ToString();
                        Drp_MonthTo1.SelectedValue = p.GetMonth(Convert.ToDateTime(NTable.Rows[0]["EndDate"])).ToString();
                        Drp_DayTo1.SelectedValue = p.GetDayOfMonth(Convert.ToDateTime(NTable.Rows[0]["EndDate"])).ToString();
                        // Called again so the edit width box holds the configured default when the
                        // panel opens.
                        SetResizePicInfo();
                        MultiView1.ActiveViewIndex = 2;
                    }
                    else
                    {
                        ShowMessage("خطا در ورود اطلاعات", BaseClass.MessageType.Error);
                        MultiView1.ActiveViewIndex = 3;
                    }

                }
                catch
                {
                    ShowMessage("Error Detected", BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }

        #endregion

        /// <summary>
        /// Builds the end date, stores an uploaded image if there is one, inserts the entry, then
        /// returns to the refreshed list. Any exception, such as a non-numeric visit count or
        /// priority, only shows an error message and leaves the form on screen.
        /// </summary>
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                #region Date
                    // today is the Persian date string from ClsDate, passed to the insert
                    // alongside DateTime.Now.
                    ClsDate cmnCls = new ClsDate();
                    string today = cmnCls.GetPersianDate();
                    System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
                    // The drop-down values are read as a Persian date. An impossible day, such as
                    // 31 in month 7, makes the constructor throw, and the catch shows the error
                    // message.
                    System.DateTime PropEndDate = new System.DateTime(
                                    Convert.ToInt32(Drp_YearTo0.SelectedValue),
                                    Convert.ToInt32(Drp_MonthTo0.SelectedValue),
                                    Convert.ToInt32(Drp_DayTo0.SelectedValue), p);

                #endregion

                #region Pic
                        // Without an upload, the entry is saved with the image name "nopic.png".
                        string rnd = "nopic.png";
                        string path = Server.MapPath("../eimg/");
                        if (FileUpload1.HasFile)
                        {
                            // The stored name is "N_" + day of year + millisecond + minute + the
                            // uploaded file name. Day 45, millisecond 123, minute 7 and "a.jpg"
                            // give "N_451237a.jpg".
                            rnd = "N_" + DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString() + DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload1.FileName);
                            // The upload is refused, with nothing written, when
                            // settingcms.IsImageFileName rejects the generated name.
                            if (!settingcms.IsImageFileName(rnd))
                            {
                                ShowMessage("بروز خطا", BaseClass.MessageType.Error);
                                return;
                            }
                            // With resizing on, the original is saved as "NLP_" plus the name and
                            // reloaded. A copy constrained to the width in txb_NewImgW is then
                            // written under the plain name as JPEG, so the entry points at the
                            // resized copy.
                            if (Ch_Resize.Checked)
                            {
                                if (txb_NewImgW.Text == string.Empty)
                                {
                                    ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", BaseClass.MessageType.Error);
                                    return;
                                }
                                else
                                {
                                    string lrgname = "NLP_" + rnd;
                                    FileUpload1.SaveAs(Server.MapPath("../eimg/") + lrgname);

                                    System.Drawing.Image fullimg = System.Drawing.Image.FromFile(path + lrgname);
                                    System.Drawing.Image thumbimg = null;
                                    ImgResize rs = new ImgResize();
                                    thumbimg = rs.ConstrainProportions(fullimg, Convert.ToInt32(txb_NewImgW.Text), BaseClass.Dimensions.Width);
                                    thumbimg.Save(path + rnd, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    thumbimg.Dispose();

                                }
                            }
                            else
                            {
                                FileUpload1.SaveAs(Server.MapPath("../eimg/") + rnd);
                            }
                        }
                #endregion

                // Checkbox states go in as 1 or 0. The file argument is the fixed text "nofile"
                // and the source is the fixed text "source".
                NewsClass.Insert_NewsItems(Convert.ToInt32(txb_visitcount.Text),
                    System.DateTime.Now, txb_SmallDesc.Text, "nofile", Convert.ToInt32(ch_StatusNew.Checked), Drp_Category.SelectedValue,
                        Convert.ToInt32(Ch_ShowPlace.Checked), Convert.ToInt32(CurrentLangAdmin), txb_Title.Text, today, "source", rnd,
                            RadEditor1.Html, Convert.ToInt32(txb_Priority.Text), PropEndDate);

                ShowMessage("موفقیت ثبت شد", BaseClass.MessageType.FinalAction);
                BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
                ShowMessage("بروز خطا", BaseClass.MessageType.Error);
            }
        }

        /// <summary>
        /// Opens an emptied insert form (view 0).
        /// </summary>
        protected void IB_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the insert form to its defaults: priority 1, visit count 100, empty text and
        /// editor, unchecked boxes. It also rebinds the category drop-downs.
        /// </summary>
        private void formCleaner()
        {
            BindDrpCatg();
            txb_SmallDesc.Text = "";
            txb_Priority.Text = "1";
            txb_visitcount.Text = "100";
            txb_Title.Text = "";
            RadEditor1.Html = "";
            Ch_ShowPlace.Checked = false;
            ch_Status.Checked = false;
        }

        /// <summary>
        /// Mirrors Btn_Insert_Click for the edit panel. The end date comes from the "To1"
        /// drop-downs, and the row id comes from lbl_HidNewsID, which setEditItems filled. On any
        /// exception it shows an error and switches to view 3.
        /// </summary>
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                #region Date
                System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
                System.DateTime PropEndDate = new System.DateTime(
                                        Convert.ToInt32(Drp_YearTo1.SelectedValue),
                                        Convert.ToInt32(Drp_MonthTo1.SelectedValue),
                                        Convert.ToInt32(Drp_DayTo1.SelectedValue), p);
                #endregion

                #region Pic
                // Starts from the image name loaded by setEditItems, so an update without a new
                // upload keeps the current image.
                string rnd = lbl_HidImg.Text;
                string path = Server.MapPath("../eimg/");
                if (FileUpload2.HasFile)
                {

                    // Uses the same naming, image-name check and optional resize as the insert
                    // path, but reads FileUpload2, Ch_ResizeE and txb_NewImgWE.
                    rnd = "N_" + DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString() + DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload2.FileName);
                    if (!settingcms.IsImageFileName(rnd))
                    {
                        ShowMessage("بروز خطا", BaseClass.MessageType.Error);
                        return;
                    }
                    if (Ch_ResizeE.Checked)
                    {
                        if (txb_NewImgWE.Text == string.Empty)
                        {
                            ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", BaseClass.MessageType.Error);
                            return;
                        }
                        else
                        {
                            string lrgname = "NLP_" + rnd;
                            FileUpload2.SaveAs(Server.MapPath("../eimg/") + lrgname);

                            System.Drawing.Image fullimg = System.Drawing.Image.FromFile(path + lrgname);
                            System.Drawing.Image thumbimg = null;
                            ImgResize rs = new ImgResize();
                            thumbimg = rs.ConstrainProportions(fullimg, Convert.ToInt32(txb_NewImgWE.Text), BaseClass.Dimensions.Width);
                            thumbimg.Save(path + rnd, System.Drawing.Imaging.ImageFormat.Jpeg);
                            thumbimg.Dispose();
                        }
                    }
                    else
                        FileUpload2.SaveAs(Server.MapPath("../eimg/") + rnd);
                }
                #endregion

                // Integer fields such as priority and visit count are parsed here. Text that is
                // not a number throws and ends in the error panel.
                NewsClass.Update_NewsItems(txb_ETitle.Text, txb_ESmallDesc.Text, Drp_CategoryE.SelectedValue, RadEditor2.Html, rnd, Convert.ToInt32(ch_Status.Checked),
                        Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lbl_HidNewsID.Text), Convert.ToInt32(Ch_ShowPlaceE.Checked), Convert.ToInt32(txb_PriorityE.Text),
                                Convert.ToInt32(txb_VisitE.Text), PropEndDate);

                ShowMessage("تغییرات با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
                ShowMessage("بروز خطا", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }

        /// <summary>
        /// Rebinds the full list and shows it. HiddenField_GridMode is left unchanged, so later
        /// paging keeps whichever mode was last set.
        /// </summary>
        protected void IB_ViewAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only data rows get the "row" CSS class; header, footer and pager rows keep their own
        /// styling.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }
        #region Links

            /// <summary>
            /// Link to the insert form. It sets the list mode for paging, reloads the default image
            /// width and clears the form.
            /// </summary>
            protected void LinkButton1_Click(object sender, EventArgs e)
            {
                try
                {
                    HiddenField_GridMode.Value = "list";
                    SetResizePicInfo();
                    formCleaner();
                    MultiView1.ActiveViewIndex = 0;
                }
                catch
                {
                }
            }

            /// <summary>
            /// Link back to the unfiltered list. Setting the mode to "list" makes later paging
            /// rebind without the date search.
            /// </summary>
            protected void LinkButton2_Click(object sender, EventArgs e)
            {
                try
                {
                    HiddenField_GridMode.Value = "list";
                    BindNewsList();
                    MultiView1.ActiveViewIndex = 1;
                }
                catch
                {
                }
            }

            protected void LinkButton3_Click(object sender, EventArgs e)
            {
                CatgBind();
            }

            /// <summary>
            /// Opens the category panel (view 4) in insert mode with an empty name box. It is
            /// shared by the category link and by Page_Load when a mode query value is present.
            /// </summary>
            private void CatgBind()
            {
                try
                {
                    HiddenField_GridMode.Value = "list";
                    BindCatg();
                    HiddenField_Catg.Value = "new";
                    MultiView1.ActiveViewIndex = 4;
                    Txb_CatgName.Text = "";
                }
                catch
                {
                }
            }

        #endregion

        #region cat

            /// <summary>
            /// Binds the category grid from the same query that fills the category drop-downs.
            /// </summary>
            private void BindCatg()
            {
                try
                {
                    Grid_Catg.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 111);
                    Grid_Catg.DataBind();
                }
                catch
                {
                }

            }

            /// <summary>
            /// HiddenField_Catg decides the action. "new" inserts a category, and "edit" renames
            /// the one whose id editCatg stored in HiddenField_CatId, then returns to "new". Any
            /// other value saves nothing, but the name box is still cleared and the drop-downs
            /// rebound.
            /// </summary>
            protected void Btn_InsertCatg_Click(object sender, EventArgs e)
            {
                try
                {
                    if (HiddenField_Catg.Value == "new")
                    {
                        CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 111, Txb_CatgName.Text, 0, 1);
                        BindCatg();
                        ShowMessage("ثبت با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                    }
                    else if (HiddenField_Catg.Value == "edit")
                    {
                        CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, 0);
                        BindCatg();
                        ShowMessage("تغییرات با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                        HiddenField_Catg.Value = "new";
                    }
                    Txb_CatgName.Text = "";
                    BindDrpCatg();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Deletes the category whose id is the command argument. DeleteNewsCatg runs first
            /// with that id, then DeleteCategories, and both the grid and the drop-downs are
            /// rebound.
            /// </summary>
            protected void delcard(object sender, CommandEventArgs e)
            {
                try
                {
                    CatgClass.DeleteNewsCatg(Convert.ToInt32(e.CommandArgument));
                    CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                    BindCatg();
                    BindDrpCatg();
                    ShowMessage("حذف با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                }
                catch
                {
                }
            }

        #endregion

        /// <summary>
        /// Deletes one entry by the command argument id and rebinds the full list.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                NewsClass.DelByNewsId(Convert.ToInt32(e.CommandArgument));
                BindNewsList();
                ShowMessage("حذف با موفقیت انجام شد", BaseClass.MessageType.FinalAction);

            }
            catch
            {
            }

        }

        /// <summary>
        /// Loads the chosen category's name into the name box and switches the form to "edit" mode.
        /// The next Btn_InsertCatg_Click then renames that category instead of adding one.
        /// </summary>
        protected void editCatg(object sender, CommandEventArgs e)
        {
            try
            {
                Txb_CatgName.Text = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument)).Rows[0]["CategoryName"].ToString();
                HiddenField_Catg.Value = "edit";
                HiddenField_CatId.Value = e.CommandArgument.ToString();
                BindDrpCatg();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Category paging always rebinds the full category list.
        /// </summary>
        protected void Grid_Catg_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Catg.PageIndex = e.NewPageIndex;
            BindCatg();
        }

        /// <summary>
        /// Rebinding follows HiddenField_GridMode, so paging through search results reruns the same
        /// search instead of showing every entry. With any other mode value, no rebind happens.
        /// </summary>
        protected void Grid_News_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_News.PageIndex = e.NewPageIndex;

            if (HiddenField_GridMode.Value == "list")
                BindNewsList();
            else if (HiddenField_GridMode.Value == "search")
                BindNewsList_Search();
        }

        /// <summary>
        /// Filters entries by a Persian-calendar start and end date taken from the "From" and "To"
        /// drop-downs, and by the category chosen in Drp_Groups. The result is shown in the list
        /// panel. An impossible date makes the DateTime constructor throw, and the grid is then
        /// left as it was.
        /// </summary>
        private void BindNewsList_Search()
        {
            try
            {
                System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
                System.DateTime PropStartDate = new System.DateTime(
                                        Convert.ToInt32(Drp_YearFrom.SelectedValue),
                                        Convert.ToInt32(Drp_MonthFrom.SelectedValue),
                                        Convert.ToInt32(Drp_DayFrom.SelectedValue), p);

                System.DateTime PropEndDate = new System.DateTime(
                                        Convert.ToInt32(Drp_YearTo.SelectedValue),
                                        Convert.ToInt32(Drp_MonthTo.SelectedValue),
                                        Convert.ToInt32(Drp_DayTo.SelectedValue), p);
                Grid_News.DataSource = NewsClass.GetNewsSearchDate(Convert.ToInt32(CurrentLangAdmin), PropStartDate, PropEndDate, Drp_Groups.SelectedValue);
                Grid_News.DataBind();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the mode before searching so that later paging and priority updates repeat this
        /// search.
        /// </summary>
        protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
        {
            HiddenField_GridMode.Value = "search";
            BindNewsList_Search();
        }

        /// <summary>
        /// Deletes every entry on the current grid page whose Ch_Select box is checked, reading
        /// each id from lbl_T1. It counts the deletions so a warning appears when nothing was
        /// selected.
        /// </summary>
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                int i = 0;
                foreach (GridViewRow gRow in Grid_News.Rows)
                {
                    if (((CheckBox)gRow.Cells[0].FindControl("Ch_Select")).Checked)
                    {
                        string PropId = ((Label)gRow.Cells[0].FindControl("lbl_T1")).Text;
                        NewsClass.DelByNewsId(Convert.ToInt32(PropId));
                        i++;
                    }
                }

                BindNewsList();
                if (i > 0)
                    ShowMessage("حذف با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                else
                    ShowMessage("موردی انتخاب نشده است", BaseClass.MessageType.Warning);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as LinkButton1_Click except that HiddenField_GridMode is left unchanged.
        /// </summary>
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                SetResizePicInfo();
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the priority box of every row on the current page, changed or not, then rebinds
        /// using the current grid mode. A non-numeric priority stops the loop at that row, so
        /// earlier rows keep their new values.
        /// </summary>
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                foreach (GridViewRow gRow in Grid_News.Rows)
                {
                    string PropTxb_Priority = ((TextBox)gRow.Cells[2].FindControl("txb_Priority")).Text;
                    string PropId = ((Label)gRow.Cells[0].FindControl("lbl_T1")).Text;
                    NewsClass.UpdatePriority(Convert.ToInt32(PropId), Convert.ToInt32(PropTxb_Priority));
                    ShowMessage("تغییرات با موفقیت انجام گردید", BaseClass.MessageType.FinalAction);
                }
                if (HiddenField_GridMode.Value == "list")
                    BindNewsList();
                else if (HiddenField_GridMode.Value == "search")
                    BindNewsList_Search();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", BaseClass.MessageType.Error);
            }
        }

        /// <summary>
        /// Saves the name and priority of every row on the current category page. It then rebinds
        /// the drop-downs and the grid so the new names appear everywhere. A non-numeric priority
        /// stops at that row, and earlier rows stay saved.
        /// </summary>
        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                foreach (GridViewRow gRow in Grid_Catg.Rows)
                {
                    string PropTxb_NewName = ((TextBox)gRow.Cells[0].FindControl("txb_CategoryName")).Text;
                    string PropId = ((Label)gRow.Cells[0].FindControl("lbl_T12")).Text;

                    int PropPriority = Convert.ToInt32(((TextBox)gRow.Cells[1].FindControl("txb_Priority")).Text);

                    CatgClass.UpdateNameByIdInlinePriority(Convert.ToInt32(PropId), PropTxb_NewName, PropPriority);
                    ShowMessage("تغییرات با موفقیت انجام گردید", BaseClass.MessageType.FinalAction);
                }
                BindDrpCatg();
                BindCatg();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", BaseClass.MessageType.Error);
            }
        }

    }
}
