/*
 * Code-behind for an admin user control that manages articles and their categories through one
 * MultiView. Page_Load builds the list, dropdowns, date pickers and image width, then picks a view
 * from the query string. View 0 is the new-article form, 1 the article grid, 2 the edit form, 3
 * the error view and 4 the category manager. Handlers save uploads to disk and then write through
 * TArticles and TCatg. Hidden fields and labels carry state between postbacks: the list/search
 * grid mode, the new/edit category mode and the article's id, image and attachment names.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using RAD.BaseClass;
using System.IO;
using MySqlConnector;

namespace RAD.Dalnetra.UC
{
    public partial class articles : UnSecureForm
    {
        /// <summary>
        /// Shared data helpers, created fresh for each request: articles through NewsClass,
        /// categories through CatgClass, and CoClass for the image width setting.
        /// </summary>
        TArticles NewsClass = new TArticles();
        TCatg CatgClass = new TCatg();
        Company CoClass = new Company();
        /// <summary>
        /// Holds the article row loaded by setEditItems; it is only filled during that call and
        /// does not survive a postback.
        /// </summary>
        DataTable NTable;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both reflection blocks run before the try below, so an exception thrown here is not
            // swallowed by its empty catch.
            System.Reflection.FieldInfo field,field2;
            #region "firefox"
            // For Firefox requests, two non-public instance fields of the Telerik RadEditor are
            // set to true by reflection, first on RadEditor1 and then on RadEditor2 in the next
            // block.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                field = typeof(Telerik.WebControls.RadEditor).GetField("_browserCapabilitiesRetrieved",
                  System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                field.SetValue(this.RadEditor1, true);

                field2 = typeof(Telerik.WebControls.RadEditor).GetField("_isSupportedBrowser",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                field2.SetValue(this.RadEditor1, true);
            }
            #endregion

            #region "firefox"
            // The same two flags are set on RadEditor2, the editor used by the edit form.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                field = typeof(Telerik.WebControls.RadEditor).GetField("_browserCapabilitiesRetrieved",
                  System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                field.SetValue(this.RadEditor2, true);

                field2 = typeof(Telerik.WebControls.RadEditor).GetField("_isSupportedBrowser",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                field2.SetValue(this.RadEditor2, true);
            }
            #endregion
            try
            {
                // When CurrentLangAdmin is "1", both editors use the defaultrtl skin on every
                // request, postbacks included.
                if (CurrentLangAdmin == "1")
                {
                    RadEditor1.Skin = "defaultrtl";
                    RadEditor2.Skin = "defaultrtl";
                }
                // The first load only; on postbacks the controls keep their view state, so
                // rebinding here would wipe user input and selections.
                if (!IsPostBack)
                {
                    this.BindNewsList();
                    // BindDrpCatg must run before setEditItems, because setEditItems sets
                    // Drp_CategoryE.SelectedValue, which needs the items to exist.
                    BindDrpCatg();
                    setdate();
                    this.SetResizePicInfo();
                    // A newshgfdid query value opens the edit view for that article; otherwise a
                    // "mode" value opens the category manager, and with neither the article grid
                    // is shown.
                    if (Request.QueryString["newshgfdid"] != null)
                    {
                        this.setEditItems();
                    }
                    else
                    {
                        if (Request.QueryString["mode"] != null)
                            CatgBind();
                        else
                            MultiView1.ActiveViewIndex = 1;
                    }
                }
            }
            catch { }
        }
        //1. Methods ***********************************************************************************

        private void SetResizePicInfo()
        {
            try
            {
                // Takes NewsImgW from the first company-settings row for the current language as
                // the default resize width in both forms. With no rows, the textboxes keep their
                // markup values.
                DataTable dt = CoClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (dt.Rows.Count > 0)
                    txb_NewImgW.Text = txb_NewImgWE.Text = dt.Rows[0]["NewsImgW"].ToString();
            }
            catch
            {
                // Any exception, including a missing column or a failed lookup, falls back to a
                // width of 80.
                txb_NewImgW.Text = txb_NewImgWE.Text = "80";
            }
        }

        /// <summary>
        /// Fills the search date pickers in the Persian calendar and preselects today.
        /// </summary>
        private void setdate()
        {
            PersianCalendar pc = new PersianCalendar();
            Drp_YearTo.Items.Clear();
            Drp_YearFrom.Items.Clear();
            int years = pc.GetYear(DateTime.Now);
            // Years are listed in descending order, from the current Persian year down to 1388
            // inclusive. For example, in 1402 both year lists get 15 entries, from 1402 to 1388,
            // and the first item is selected.
            for (; years >= 1388; years--)
            {
                Drp_YearFrom.Items.Add(years.ToString());
                Drp_YearTo.Items.Add(years.ToString());
            }
            // Month and day are selected by index, not by value, so this relies on the month and
            // day dropdowns listing 1..12 and 1..31 in order. Day 31 maps to index 30.
            Drp_MonthFrom.SelectedIndex = Drp_MonthTo.SelectedIndex = pc.GetMonth(DateTime.Now) - 1;
            Drp_DayFrom.SelectedIndex = Drp_DayTo.SelectedIndex = pc.GetDayOfMonth(DateTime.Now) - 1;
        }

        private void BindNewsList()
        {
            try
            {
                // Binds all articles for the current language and keeps Grid_News.PageIndex as it
                // is. Errors are swallowed, so the grid stays as it was.
                this.Grid_News.DataSource = NewsClass.GetAllNews(Convert.ToInt32(CurrentLangAdmin));
                this.Grid_News.DataBind();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the search group list and the new and edit category lists from the same
        /// category rows, with CategoryName as text and Id as value. Clearing first keeps repeated
        /// calls from duplicating items.
        /// </summary>
        private void BindDrpCatg()
        {
            try
            {
                Drp_Category.Items.Clear();
                Drp_CategoryE.Items.Clear();
                Drp_Groups.Items.Clear();
                // The second argument is the fixed value 107, which is also used by BindCatg and
                // Btn_InsertCatg_Click, so all three work on the same set of categories.
                DataTable dt = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin),107);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Inserting at index i and then setting Items[i].Value keeps each text and
                    // value in the same position as row i.
                    Drp_Groups.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                    Drp_Groups.Items[i].Value = dt.Rows[i]["Id"].ToString();

                    Drp_Category.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                    Drp_Category.Items[i].Value = dt.Rows[i]["Id"].ToString();
                    
                    Drp_CategoryE.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                    Drp_CategoryE.Items[i].Value = dt.Rows[i]["Id"].ToString();
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads one article into the edit form and shows view 2. A non-numeric id, or a category
        /// value that is not in Drp_CategoryE, throws and lands in the catch, which shows view 3.
        /// </summary>
        private void setEditItems()
        {
            try
            {
                // NewsClass.GetByNewsID is called with the article id from the query string and
                // the current language.
                NTable = NewsClass.GetByNewsID(Convert.ToInt32(Request.QueryString["newshgfdid"]), Convert.ToInt32(CurrentLangAdmin));
                if (NTable.Rows.Count > 0)
                {
                    // These hidden labels carry the id, the current image name and the current
                    // attachment name across postbacks. Btn_Update_Click uses them as defaults,
                    // and lb_DeleteAttachFile_Click uses the id.
                    lbl_HidNewsID.Text = Request.QueryString["newshgfdid"].ToString();
                    Drp_CategoryE.SelectedValue = NTable.Rows[0]["Category"].ToString();
                    txb_ESmallDesc.Text = NTable.Rows[0]["SmallDesc"].ToString();
                    txb_ETitle.Text = NTable.Rows[0]["Title"].ToString();
                    RadEditor2.Html = NTable.Rows[0]["Comment"].ToString();
                    lbl_HidImg.Text = NTable.Rows[0]["SmallPic"].ToString();
                    Img_Pic.ImageUrl = "../../eimg/" + NTable.Rows[0]["SmallPic"].ToString();
                    lbl_Date.Text = NTable.Rows[0]["PDate"].ToString();
                    // Status and ShowPlace are stored as integers: 0 maps to false and any other
                    // value to true. A non-numeric value throws.
                    ch_Status.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["Status"]));
                    txb_PriorityE.Text = NTable.Rows[0]["Priority"].ToString();
                    txb_VisitE.Text = NTable.Rows[0]["VisitCount"].ToString();
                    Ch_ShowPlaceE.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["ShowPlace"]));
                    lbl_HidAttach.Text = NTable.Rows[0]["AttachFile"].ToString();
                    // "nofile" is the marker written by Btn_Insert_Click when there is no
                    // attachment. Any other value is treated as a file name under ../../files/ and
                    // gets a link plus a delete button.
                    if (NTable.Rows[0]["AttachFile"].ToString() != "nofile")
                    {
                        Hlink_Attach.NavigateUrl = "../../files/" + NTable.Rows[0]["AttachFile"].ToString();
                        Hlink_Attach.Text = NTable.Rows[0]["AttachFile"].ToString();
                        Hlink_Attach.Target = "_blank";
                        lb_DeleteAttachFile.Visible = true;
                    }
                    else
                    {
                        // Shows a fixed placeholder text in place of a link and hides the delete
                        // button.
                        Hlink_Attach.Text = "ندارد";
                        lb_DeleteAttachFile.Visible = false;
                    }
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    // No row for that id and language shows the error message and switches to the
                    // error view.
                    ShowMessage("خطا در ورود اطلاعات", MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch
            {
                ShowMessage("Error Detected", MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }

        //Insert *******************************************
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            // Any exception below, such as a non-numeric priority or visit count, a failed save or
            // a database error, ends in the generic error message, and the form view stays open.
            try
            {
                ClsDate PersianDate = new ClsDate();
                // The Persian date string is stored next to DateTime.Now, so each article keeps
                // both forms of its creation time.
                string date = PersianDate.GetPersianDate();                

                // The attachment name is checked before any file is written, so a rejected
                // attachment leaves no uploaded image behind.
                if (FileUpload1.HasFile && !settingcms.IsAttachmentFileName(FileUpload1.FileName))
                {
                    ShowMessage("بروز خطا", MessageType.Error);
                    return;
                }

                //1. file Upload ---------------------
                string sname = "nopic.png";
                string g = Server.MapPath("../eimg/");
                if (FileUpload3.HasFile == true)
                {
                    // The saved name is "A_" plus day-of-year, millisecond and minute, then the
                    // original file name. For example, day 45, 123 ms and minute 7 with "a.jpg"
                    // gives "A_451237a.jpg". The original extension stays at the end for the
                    // image-name check that follows.
                    sname = "A_" + System.DateTime.Now.DayOfYear + System.DateTime.Now.Millisecond + System.DateTime.Now.Minute + Path.GetFileName(FileUpload3.FileName);
                    if (!settingcms.IsImageFileName(sname))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }
                    // Resizing saves the upload first as "ALP_" + sname, reloads it and writes a
                    // width-constrained JPEG under sname. The ALP_ copy stays on disk.
                    if (Ch_Resize.Checked)
                    {
                        // Only an empty width is rejected here; a non-numeric width throws in
                        // Convert.ToInt32 and reaches the generic error message.
                        if (txb_NewImgW.Text == string.Empty)
                        {
                            ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", MessageType.Error);
                            return;
                        }
                        string nimg = "ALP_" + sname;
                        FileUpload3.SaveAs(Server.MapPath("../eimg/") + nimg);
                        System.Drawing.Image originalImage = System.Drawing.Image.FromFile(g + nimg);
                        System.Drawing.Image resizedImage = null;
                        ImgResize rd = new ImgResize();
                        resizedImage = rd.ConstrainProportions(originalImage, Convert.ToInt32(txb_NewImgW.Text), Dimensions.Width);

                        resizedImage.Save(g + sname, System.Drawing.Imaging.ImageFormat.Jpeg);
                        resizedImage.Dispose();
                    }
                    else
                        FileUpload3.SaveAs(Server.MapPath("../eimg/") + sname);
                }
                // 2 attach file ----------------
                string attach = "nofile";
                if (FileUpload1.HasFile == true)
                {
                    // Attachment names use the same time-based prefix but with an underscore and
                    // no "A_". For example, "451237_doc.pdf" is saved under ../files/.
                    attach = DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond + System.DateTime.Now.Minute + "_" + Path.GetFileName(FileUpload1.FileName);
                    FileUpload1.SaveAs(Server.MapPath("../files/") + attach);
                }

                //3. Insert -----------------------
                NewsClass.Insert_NewsItems(Convert.ToInt32(txb_visitcount.Text), DateTime.Now, txb_SmallDesc.Text, attach,  Convert.ToInt32(ch_StatusNew.Checked),Drp_Category.SelectedValue, Convert.ToInt32(Ch_ShowPlace.Checked), Convert.ToInt32(CurrentLangAdmin), txb_Title.Text, date, "source", sname, RadEditor1.Html, Convert.ToInt32(txb_Priority.Text));
                this.ShowMessage("مقاله جدید با موفقیت ثبت شد", MessageType.FinalAction);
                // The list is rebound before switching to view 1, so the new article appears.
                BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { ShowMessage("بروز خطا", MessageType.Error); }
        }

        protected void IB_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // formCleaner resets the fields, and view 0 is the new-article form.
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }

        /// <summary>
        /// Restores the new-article defaults: priority 1, visit count 100, empty title, summary and
        /// body, and ShowPlace off. Rebinding the categories also resets Drp_Category to its first
        /// item.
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
        }

        /// <summary>
        /// Cancel resets the new form and returns to the grid without saving.
        /// </summary>
        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            formCleaner();
            MultiView1.ActiveViewIndex = 1;
        }

        //Update ***************************************************

        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            // Same upload rules as Btn_Insert_Click, but on failure the error view (3) is shown
            // instead of staying on the form.
            try
            {
                if (FileUpload2.HasFile && !settingcms.IsAttachmentFileName(FileUpload2.FileName))
                {
                    ShowMessage("بروز خطا", MessageType.Error);
                    return;
                }
                // Defaults to the image name saved by setEditItems, so the stored picture is kept
                // when no new file is uploaded.
                string sname = lbl_HidImg.Text;
                string g = Server.MapPath("../eimg/");
                if (FileUpload4.HasFile == true)
                {
                    sname = "A_" + System.DateTime.Now.DayOfYear + System.DateTime.Now.Millisecond + System.DateTime.Now.Minute + Path.GetFileName(FileUpload4.FileName);
                    if (!settingcms.IsImageFileName(sname))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }
                    if (Ch_ResizeE.Checked)
                    {
                        if (txb_NewImgWE.Text == string.Empty)
                        {
                            ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", MessageType.Error);
                            return;
                        }
                        string nimg = "ALP_" + sname;
                        FileUpload4.SaveAs(Server.MapPath("../eimg/") + nimg);
                        System.Drawing.Image originalImage = System.Drawing.Image.FromFile(g + nimg);
                        System.Drawing.Image resizedImage = null;
                        ImgResize rd = new ImgResize();
                        resizedImage = rd.ConstrainProportions(originalImage, Convert.ToInt32(txb_NewImgWE.Text), Dimensions.Width);

                        resizedImage.Save(g + sname, System.Drawing.Imaging.ImageFormat.Jpeg);
                        resizedImage.Dispose();
                    }
                    else
                        FileUpload4.SaveAs(Server.MapPath("../eimg/") + sname);
                }
                // Likewise keeps the existing attachment name, or "nofile", unless a new
                // attachment replaces it.
                string attach = lbl_HidAttach.Text;
                if (FileUpload2.HasFile == true)
                {
                    attach = DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond + System.DateTime.Now.Minute + "_" + Path.GetFileName(FileUpload2.FileName);
                    FileUpload2.SaveAs(Server.MapPath("../files/") + attach);
                }
                // The article id comes from lbl_HidNewsID, which is set only by setEditItems.
                // Priority and visit count are parsed here, and a non-numeric value throws into
                // the catch.
                NewsClass.Update_NewsItems(txb_ETitle.Text, txb_ESmallDesc.Text, Drp_CategoryE.SelectedValue, RadEditor2.Html,attach, Convert.ToInt32(ch_Status.Checked), Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lbl_HidNewsID.Text), Convert.ToInt32(Ch_ShowPlaceE.Checked), Convert.ToInt32(txb_PriorityE.Text),Convert.ToInt32(txb_VisitE.Text), sname);
                ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch {
                ShowMessage("بروز خطا", MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }

        //ViewAll ************************************************

        protected void IB_ViewAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        /// <summary>
        /// Gives data rows the "row" CSS class; header, footer and pager rows keep their own
        /// styling.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.CssClass = "row";
            }
        }
        /// <summary>
        /// Sets the grid mode back to "list" and opens the new-article form.
        /// </summary>
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // "list" tells paging and the priority update to rebind with BindNewsList rather
                // than the date search.
                HiddenField_GridMode.Value = "list";
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        /// <summary>
        /// Sets the grid mode to "list" and rebinds the full article list in view 1.
        /// </summary>
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                this.BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        /// <summary>
        /// Opens the category manager.
        /// </summary>
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            CatgBind(); 
        }
        /// <summary>
        /// Shows view 4 with a fresh category grid. HiddenField_Catg is reset to "new", so the next
        /// save inserts a category.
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
            catch { }
        }
        /// <summary>
        /// Grid_Catg is bound to the same fixed category set (107) as the dropdowns.
        /// </summary>
        private void BindCatg()
        {
            try
            {
                this.Grid_Catg.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 107);
                this.Grid_Catg.DataBind();
            }
            catch { }
        }
        /// <summary>
        /// HiddenField_Catg decides the action: "new" inserts and "edit" renames the category whose
        /// id editCatg stored. Any other value saves nothing but still clears the name box and
        /// rebinds the dropdowns.
        /// </summary>
        protected void Btn_InsertCatg_Click(object sender, EventArgs e)
        {
            try
            {
                if (HiddenField_Catg.Value == "new")
                {
                    // InsertNew is called with the language, 107, the name, and the literal
                    // arguments 0 and 1.
                    CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 107, Txb_CatgName.Text, 0, 1);
                    this.BindCatg();
                    this.ShowMessage("ثبت با موفقیت انجام شد", MessageType.FinalAction);
                }
                else if (HiddenField_Catg.Value == "edit")
                {
                    CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, 0);
                    this.BindCatg();
                    this.ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                    // Returns to insert mode after one edit, so the next save creates a category
                    // unless editCatg runs again.
                    HiddenField_Catg.Value = "new";
                }
                Txb_CatgName.Text = "";
                // The article dropdowns are rebuilt so the new or renamed category is available in
                // the forms.
                BindDrpCatg();
            }
            catch { }
        }
        /// <summary>
        /// The category id comes from the row's CommandArgument. DeleteNewsCatg runs before
        /// DeleteCategories with the same id, then both the grid and the dropdowns are refreshed.
        /// </summary>
        protected void delcard(object sender, CommandEventArgs e)
        {
            try
            {
                CatgClass.DeleteNewsCatg(Convert.ToInt32(e.CommandArgument));
                CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                BindCatg();
                BindDrpCatg();
                this.ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch { }
        }
        /// <summary>
        /// Deletes one article by the id in CommandArgument and rebinds the full list, which drops
        /// an active search filter from the grid.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                NewsClass.DelByNewsId(Convert.ToInt32(e.CommandArgument));
                this.BindNewsList();
                this.ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch { }
        }
        /// <summary>
        /// Puts the category name in the textbox and switches HiddenField_Catg to "edit" with its
        /// id. If SelectById returns no rows, Rows[0] throws and nothing changes.
        /// </summary>
        protected void editCatg(object sender, CommandEventArgs e)
        {
            try
            {
                Txb_CatgName.Text = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument)).Rows[0]["CategoryName"].ToString();
                HiddenField_Catg.Value = "edit";
                HiddenField_CatId.Value = e.CommandArgument.ToString();
                this.BindDrpCatg();
            }
            catch { }
        }
        /// <summary>
        /// GridView paging needs PageIndex set and the data bound again; Grid_Catg always rebinds
        /// the full category list.
        /// </summary>
        protected void Grid_Catg_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Catg.PageIndex = e.NewPageIndex;
            BindCatg();
        }
        protected void Grid_News_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_News.PageIndex = e.NewPageIndex;
            // Rebinds from the source that filled the grid, so paging through search results keeps
            // the filter. With neither mode set, the grid is not rebound.
            if (HiddenField_GridMode.Value == "list")
                this.BindNewsList();
            else if (HiddenField_GridMode.Value == "search")
                this.BindNewsList_Search();
        }

        /// <summary>
        /// Converts the From and To pickers from Persian dates to DateTime and binds the articles
        /// in that range for the group selected in Drp_Groups.
        /// </summary>
        private void BindNewsList_Search()
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                // The DateTime constructor that takes a Calendar reads the values as Persian
                // dates. An invalid day, such as 31 in month 7 (months 7–11 have 30 days), throws,
                // the empty catch swallows it, and the grid stays unchanged.
                DateTime DateFrom = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue), pc);
                DateTime DateTo = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), pc);
                this.Grid_News.DataSource = NewsClass.GetNewsSearchDate(Convert.ToInt32(CurrentLangAdmin), DateFrom, DateTo, Drp_Groups.SelectedValue);
                Grid_News.DataBind();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        /// <summary>
        /// Setting the mode before binding keeps later paging and priority saves on the search
        /// results.
        /// </summary>
        protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
        {
            HiddenField_GridMode.Value = "search";
            BindNewsList_Search();
        }
        /// <summary>
        /// Deletes each article whose Ch_Select box is checked, looking only at rows on the grid's
        /// current page. Ids come from the hidden lbl_T1 label in each row.
        /// </summary>
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                int c = 0; string id;
                foreach (GridViewRow gvr in Grid_News.Rows)
                {
                    CheckBox ch = (CheckBox)gvr.Cells[0].FindControl("Ch_Select");
                    if (ch.Checked)
                    {
                    Label HidID = (Label)gvr.Cells[0].FindControl("lbl_T1");
                        id = HidID.Text;
                        // Each deletion is its own call; if one fails, the ones before it stay
                        // deleted and the empty catch shows no message.
                        NewsClass.DelByNewsId(Convert.ToInt32(id));
                        c++;
                    }
                }
                BindNewsList();
                // c counts the deletions, so zero checked rows gives the warning in place of the
                // success message.
                if(c>0)
                ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
                else
                    ShowMessage("موردی انتخاب نشده است", MessageType.Warning);
            }
            catch { }
        }
        /// <summary>
        /// Opens an empty new-article form.
        /// </summary>
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        /// <summary>
        /// Saves the priority textbox of every row on the current page, changed or not, one
        /// UpdatePriority call per row.
        /// </summary>
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string PVal, SId;
                foreach (GridViewRow gvr in Grid_News.Rows)
                {
                    TextBox txb = (TextBox)gvr.Cells[2].FindControl("txb_Priority");
                    Label HidID = (Label)gvr.Cells[0].FindControl("lbl_T1");
                    PVal = txb.Text;
                    SId = HidID.Text;
                    // A non-numeric priority throws here, stops the loop with the earlier rows
                    // already saved, and shows the error message.
                    NewsClass.UpdatePriority(Convert.ToInt32(SId), Convert.ToInt32(PVal));
                    // ShowMessage runs once per row, so a page with no rows shows no message.
                    ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);
                }
                // Rebinds from the current mode so the grid keeps its list or search contents
                // after the save.
                if (HiddenField_GridMode.Value == "list")
                    this.BindNewsList();
                else if (HiddenField_GridMode.Value == "search")
                    this.BindNewsList_Search();
            }
            catch {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }
        /// <summary>
        /// Saves the name and priority of every category row on the current page through
        /// UpdateNameByIdInlinePriority, using the hidden lbl_T12 id.
        /// </summary>
        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string txt, Id; int p;
                foreach (GridViewRow gvr in Grid_Catg.Rows)
                {
                    TextBox tx = (TextBox)gvr.Cells[0].FindControl("txb_CategoryName");
                    txt = tx.Text;
                    Label HidId = (Label)gvr.Cells[0].FindControl("lbl_T12");
                    Id = HidId.Text;
                    // A non-numeric priority throws, leaving the earlier rows saved, and shows the
                    // error message.
                    p = Convert.ToInt32(((TextBox)gvr.Cells[1].FindControl("txb_Priority")).Text);
                    CatgClass.UpdateNameByIdInlinePriority(Convert.ToInt32(Id), txt, p);
                    ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);
                }
                // The dropdowns are rebuilt along with the grid so renamed categories show up in
                // the article forms.
                BindDrpCatg();
                BindCatg();
            }
            catch {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }

        /// <summary>
        /// Clears the edited article's attachment by writing the "nofile" marker directly through
        /// MySqlConnector. It then deletes the file named in the link text from ~/files/.
        /// </summary>
        protected void lb_DeleteAttachFile_Click(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection myConnection = new MySqlConnection(connectionString);
            try
            {
                // The id is sent as a named parameter; the label's text goes in as a string and is
                // compared against NewsID by the database.
                string sql = "update TArticles set AttachFile='nofile' where NewsID=@NewsID";
                MySqlCommand cmd = new MySqlCommand(sql, myConnection);
                cmd.Parameters.AddWithValue("@NewsID", lbl_HidNewsID.Text);
                myConnection.Open();
                cmd.ExecuteNonQuery();
                myConnection.Close();
                // Removing the file has its own empty catch, so a missing or locked file does not
                // undo the database change or hide the success message.
                try
                {
                    File.Delete(Server.MapPath("~/files/" + Hlink_Attach.Text));
                }
                catch { }
                ShowMessage("حذف فایل پیوست با موفقیت انجام شد", MessageType.FinalAction);
                // The form is reset to the no-attachment state, with lbl_HidAttach set to
                // "nofile", so a later update does not write the old name back.
                Hlink_Attach.Text = "ندارد";
                Hlink_Attach.NavigateUrl = "";
                lb_DeleteAttachFile.Visible = false;
                Hlink_Attach.Visible = false;
                lbl_HidAttach.Text = "nofile";
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
                // On a database error the connection is closed and no message is shown, and the
                // view stays as it was.
                myConnection.Close();
            }
        }
    }
}
