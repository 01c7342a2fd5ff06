/*
 * Admin control for news items and their categories, switching MultiView1 between panels: index 0
 * for adding, 1 for the news grid, 2 for editing, 4 for categories, and 3 after failed edits.
 * First load binds the grid and three category dropdowns, fills the Persian date pickers and
 * image-width defaults, then opens the edit form when the newshgfdid query value is present, the
 * category manager when mode is present, or the grid otherwise. HiddenField_GridMode records
 * whether the grid shows the full list or a search, so paging and priority saves rebind the same
 * result. Uploaded images go to ../eimg/ under a time-based name, optionally rescaled to a set
 * width.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using RadEditor = Telerik.WebControls.RadEditor;

namespace RAD.Dalnetra.UC
{
    public class news : BaseClass.UnSecureForm
    {
        News NewsClass = new News();
        TCatg CatgClass = new TCatg();
        Company CoClass = new Company();
        /// <summary>
        /// Filled by setEditItems with the row of the item being edited.
        /// </summary>
        DataTable NTable = new DataTable();

        protected LinkButton LinkButton1;
        protected LinkButton LinkButton2;
        protected LinkButton LinkButton3;
        protected DropDownList Drp_DayFrom;
        protected DropDownList Drp_MonthFrom;
        protected DropDownList Drp_YearFrom;
        protected DropDownList Drp_DayTo;
        protected DropDownList Drp_MonthTo;
        protected DropDownList Drp_YearTo;
        protected DropDownList Drp_Groups;
        protected ImageButton ImageBtn_Search;
        /// <summary>
        /// Holds "list" or "search"; Grid_News_PageIndexChanging and ImageBtn_UpdateRow_Click read
        /// it to pick which query to rebind.
        /// </summary>
        protected HiddenField HiddenField_GridMode;
        protected MultiView MultiView1;
        protected View View1;
        protected TextBox txb_Title;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected DropDownList Drp_Category;
        protected TextBox txb_SmallDesc;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected FileUpload FileUpload1;
        protected CheckBox Ch_Resize;
        protected TextBox txb_NewImgW;
        protected RangeValidator RangeValidator5;
        protected RequiredFieldValidator RequiredFieldValidator8;
        protected TextBox txb_Priority;
        protected RangeValidator RangeValidator2;
        protected TextBox txb_visitcount;
        protected RangeValidator RangeValidator3;
        protected RadEditor RadEditor1;
        protected CheckBox ch_StatusNew;
        protected CheckBox Ch_ShowPlace;
        protected Button Btn_Insert;
        protected Button btn_Cancel;
        protected View View2;
        protected ImageButton ImageBtn_DelAll;
        protected ImageButton ImageBtn_New;
        protected ImageButton ImageBtn_UpdateRow;
        protected GridView Grid_News;
        protected View View3;
        protected Label lbl_Date;
        protected Label lbl_HidNewsID;
        protected TextBox txb_ETitle;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected DropDownList Drp_CategoryE;
        protected TextBox txb_ESmallDesc;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.Image Img_Pic;
        protected Label lbl_HidImg;
        protected FileUpload FileUpload2;
        protected CheckBox Ch_ResizeE;
        protected TextBox txb_NewImgWE;
        protected RangeValidator RangeValidator6;
        protected RequiredFieldValidator RequiredFieldValidator9;
        protected TextBox txb_PriorityE;
        protected RangeValidator RangeValidator1;
        protected TextBox txb_VisitE;
        protected RangeValidator RangeValidator4;
        protected RadEditor RadEditor2;
        protected CheckBox ch_Status;
        protected CheckBox Ch_ShowPlaceE;
        protected Button Btn_Update;
        protected Button Button1;
        protected View View5;
        protected View View4;
        protected ImageButton ImageBtn_CatgUpdate;
        protected GridView Grid_Catg;
        protected TextBox Txb_CatgName;
        protected RequiredFieldValidator RequiredFieldValidator7;
        protected Button Btn_InsertCatg;
        protected Button Button2;
        /// <summary>
        /// Holds "new" or "edit" and decides what Btn_InsertCatg_Click does with the name box.
        /// </summary>
        protected HiddenField HiddenField_Catg;
        /// <summary>
        /// Id of the category being edited, set by editCatg and read by Btn_InsertCatg_Click in
        /// edit mode.
        /// </summary>
        protected HiddenField HiddenField_CatId;

        protected void Page_Load(object sender,EventArgs e)
        {
            System.Reflection.FieldInfo fi = null;
            System.Reflection.FieldInfo fi2 = null;

            // For Firefox clients, uses reflection to set two non-public fields to true on each
            // editor; the two blocks differ only in which editor they touch.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                fi = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                fi.SetValue(RadEditor1, true);

                fi2 = typeof(RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                fi2.SetValue(RadEditor1, true);
            }

            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                fi = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                fi.SetValue(RadEditor2, true);

                fi2 = typeof(RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                fi2.SetValue(RadEditor2, true);
            }

            try
            {
                // Admin language "1" gives both editors the right-to-left skin.
                if (CurrentLangAdmin == "1")
                {
                    RadEditor1.Skin = "defaultrtl";
                    RadEditor2.Skin = "defaultrtl";
                }
                // Setup runs only on first load so postbacks keep typed values, selections and
                // grid paging.
                if (!IsPostBack)
                {
                    this.BindNewsList();
                    this.BindDrpCatg();
                    this.setdate();
                    this.SetResizePicInfo();

                    // newshgfdid is checked before mode, so it wins when both are present.
                    if (Request.QueryString["newshgfdid"] != null)
                        this.setEditItems();
                    else if (Request.QueryString["mode"] != null)
                        CatgBind();
                    else
                        MultiView1.ActiveViewIndex = 1;
                }
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the first company row's NewsImgW into both the add and edit width boxes; with no
        /// rows they keep their text, and any exception sets both to 80.
        /// </summary>
        private void SetResizePicInfo()
        {
            DataTable T = new DataTable();
            try
            {
                T = CoClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (T.Rows.Count > 0)
                    txb_NewImgW.Text = txb_NewImgWE.Text = T.Rows[0]["NewsImgW"].ToString();
            }
            catch
            {
                txb_NewImgW.Text = txb_NewImgWE.Text = "80";
            }
        }
        /// <summary>
        /// Fills both year lists with the current Persian year first and each earlier year down to
        /// and including 1388, so the first, default item is the current year. Month and day are
        /// then preselected by index, which requires those lists to hold months from 1 and days
        /// from 1 in order starting at index 0; for month 7 the index is 6.
        /// </summary>
        private void setdate()
        {

            PersianCalendar persianCalendar = new PersianCalendar();
            Drp_YearTo.Items.Clear();
            Drp_YearFrom.Items.Clear();
            int y = persianCalendar.GetYear(System.DateTime.Now);
            // The loop has no condition; the break ends it once y drops below 1388, so if the
            // current year were already below that, both lists would stay empty.
            for (; ; y--) 
            {
                if (y < 1388)
                    break;
                Drp_YearFrom.Items.Add(y.ToString());
                Drp_YearTo.Items.Add(y.ToString());
            }
            Drp_MonthTo.SelectedIndex = Drp_MonthFrom.SelectedIndex = persianCalendar.GetMonth(System.DateTime.Now)-1;
            Drp_DayTo.SelectedIndex = Drp_DayFrom.SelectedIndex = persianCalendar.GetDayOfMonth(System.DateTime.Now) - 1;

        }
        /// <summary>
        /// Binds the full news list for the admin language; on error the grid keeps its previous
        /// binding.
        /// </summary>
        private void BindNewsList()
        {
            try
            {
                Grid_News.DataSource = NewsClass.GetAllNews(Convert.ToInt32( CurrentLangAdmin));
                Grid_News.DataBind();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds the add, edit and search category dropdowns from one GetAllCategories call,
        /// with the name as text and the Id as value in each. Clearing first lets category changes
        /// call this again without duplicates, though it also resets their selections.
        /// </summary>
        private void BindDrpCatg()
        {
            try
            {
                Drp_Category.Items.Clear();
                Drp_CategoryE.Items.Clear();
                Drp_Groups.Items.Clear();
                DataTable ctable = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 101);
                for (int i = 0; i < ctable.Rows.Count; i++)
                {
                    Drp_Category.Items.Insert(i, ctable.Rows[i]["CategoryName"].ToString());
                    Drp_Category.Items[i].Value = ctable.Rows[i]["Id"].ToString();

                    Drp_Groups.Items.Insert(i, ctable.Rows[i]["CategoryName"].ToString());
                    Drp_Groups.Items[i].Value = ctable.Rows[i]["Id"].ToString();

                    Drp_CategoryE.Items.Insert(i, ctable.Rows[i]["CategoryName"].ToString());
                    Drp_CategoryE.Items[i].Value = ctable.Rows[i]["Id"].ToString();

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Loads the item named by the newshgfdid query value into the edit form and shows view 2.
        /// The id goes into lbl_HidNewsID and the image file name into lbl_HidImg so
        /// Btn_Update_Click can read them on postback.
        /// </summary>
        private void setEditItems()
        {
            try
            {
                NTable = NewsClass.GetByNewsID(Convert.ToInt32(Request.QueryString["newshgfdid"]), Convert.ToInt32(CurrentLangAdmin));
                if (NTable.Rows.Count > 0)
                {
                    lbl_HidNewsID.Text = Request.QueryString["newshgfdid"].ToString();
                    // SelectedValue throws if the stored category is not among the dropdown items,
                    // which lands in the catch and shows view 3; BindDrpCatg must run first, as
                    // Page_Load does.
                    Drp_CategoryE.SelectedValue = NTable.Rows[0]["Category"].ToString();
                    txb_ESmallDesc.Text = NTable.Rows[0]["SmallDesc"].ToString();
                    txb_ETitle.Text = NTable.Rows[0]["Title"].ToString();
                    RadEditor2.Html = NTable.Rows[0]["Comment"].ToString();
                    lbl_HidImg.Text = NTable.Rows[0]["SmallPic"].ToString();
                    Img_Pic.ImageUrl = "../../eimg/" + NTable.Rows[0]["SmallPic"].ToString();
                    lbl_Date.Text = NTable.Rows[0]["PDate"].ToString();
                    // Status and ShowPlace are stored as integers; any nonzero value checks the
                    // box.
                    ch_Status.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["Status"]));
                    txb_PriorityE.Text = NTable.Rows[0]["Priority"].ToString();
                    txb_VisitE.Text = NTable.Rows[0]["VisitCount"].ToString();
                    Ch_ShowPlaceE.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["ShowPlace"]));
                    this.SetResizePicInfo();
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    ShowMessage("خطا در ورود اطلاعات", RAD.BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch
            {
                ShowMessage("Error Detected",RAD.BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }
        protected void Btn_Insert_Click(object sender,EventArgs e)
        {
            try
            {
                ClsDate dc = new ClsDate();
                string pdate = dc.GetPersianDate();
                // Without an upload the item is saved with nopic.png as its image.
                string flname = "nopic.png";
                string fpath = Server.MapPath("../eimg/");
                if (FileUpload1.HasFile)
                {
                    // The client file name gets the prefix N_ plus day of year, millisecond and
                    // minute, unpadded; for example day 45, millisecond 302, minute 7 and
                    // photo.jpg give N_453027photo.jpg.
                    flname = "N_" + System.DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond.ToString()
                             + System.DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload1.FileName);
                    // The check is made on the composed name, whose ending is the uploaded file's
                    // own name.
                    if (!settingcms.IsImageFileName(flname))
                    {
                        ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
                        return;
                    }
                    if (Ch_Resize.Checked)
                    {
                        if (txb_NewImgW.Text == string.Empty)
                        {
                            ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد",RAD.BaseClass.MessageType.Error);
                            return;
                        }
                        // With resize on, the upload is first saved under NLP_ plus the name, then
                        // read back to make the scaled copy.
                        string flnames = "NLP_" + flname;
                        FileUpload1.SaveAs(Server.MapPath("../eimg/") + flnames);
                        System.Drawing.Image full_image = System.Drawing.Image.FromFile(fpath + flnames);
                        System.Drawing.Image new_image = null;
                        ImgResize CropImage = new ImgResize();
                        // Scales to the width in the text box with proportions kept; a non-numeric
                        // width throws and ends in the generic error message.
                        new_image = CropImage.ConstrainProportions(full_image, Convert.ToInt32(txb_NewImgW.Text), BaseClass.Dimensions.Width);
                        // The scaled JPEG is written under the plain name, which is the name
                        // stored with the item.
                        new_image.Save(fpath + flname, ImageFormat.Jpeg);
                        new_image.Dispose();
                    }
                    else
                    {
                        FileUpload1.SaveAs(Server.MapPath("../eimg/") + flname);
                    }
                }
                // Saved with the current time, the Persian date string from ClsDate and the
                // numeric text boxes converted; a non-numeric visit count or priority throws here
                // and shows the error message instead.
                NewsClass.Insert_NewsItems(Convert.ToInt32(txb_visitcount.Text), System.DateTime.Now,txb_SmallDesc.Text, "nofile",
                    Convert.ToInt32(ch_StatusNew.Checked),
                    Drp_Category.SelectedValue, Convert.ToInt32(Ch_ShowPlace.Checked), Convert.ToInt32(CurrentLangAdmin),
                    txb_Title.Text, pdate, "source", flname, RadEditor1.Html,Convert.ToInt32(txb_Priority.Text));

                ShowMessage("خبر جدید با موفقیت ثبت شد",RAD.BaseClass.MessageType.FinalAction);
                this.BindNewsList();
                // On success the grid is rebound and shown again.
                MultiView1.ActiveViewIndex = 1;

            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
            }
        }
        /// <summary>
        /// Clears the add form and shows view 0; unlike ImageBtn_New_Click it does not reload the
        /// width boxes.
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
        /// Resets the add form to priority 1, visit count 100, empty title, summary and editor, and
        /// ShowPlace off; ch_StatusNew and Ch_Resize keep their state. The dropdowns are rebuilt as
        /// well.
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
        /// Discards the add form and returns to the grid.
        /// </summary>
        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            formCleaner();
            MultiView1.ActiveViewIndex = 1;
        }
        protected void Btn_Update_Click(object sender,EventArgs e)
        {
            try
            {               
                // Starts from the image name stored by setEditItems, so the item keeps its picture
                // unless a new file is uploaded.
                string flname = lbl_HidImg.Text;               
                string fpath = Server.MapPath("../eimg/");
                if (FileUpload2.HasFile)
                {
                    flname = "N_" + System.DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond.ToString()
                   + System.DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload2.FileName);
                    if (!settingcms.IsImageFileName(flname))
                    {
                        ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
                        return;
                    }

                    // Same naming, resize and save steps as Btn_Insert_Click, but using the edit
                    // form's upload and width box.
                    if (Ch_ResizeE.Checked)
                    {
                        if (txb_NewImgWE.Text == string.Empty)
                        {
                            ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", RAD.BaseClass.MessageType.Error);
                            return;
                        }
                        string flnames = "NLP_" + flname;
                        FileUpload2.SaveAs(Server.MapPath("../eimg/") + flnames);
                        System.Drawing.Image full_image = System.Drawing.Image.FromFile(fpath + flnames);
                        System.Drawing.Image new_image = null;
                        ImgResize CropImage = new ImgResize();
                        new_image = CropImage.ConstrainProportions(full_image, Convert.ToInt32(txb_NewImgWE.Text), BaseClass.Dimensions.Width);
                        new_image.Save(fpath + flname, ImageFormat.Jpeg);
                        new_image.Dispose();
                    }
                    else
                    {
                        FileUpload2.SaveAs(Server.MapPath("../eimg/") + flname);
                    }
                }

                // The item id comes from lbl_HidNewsID, set when the edit form was loaded.
                NewsClass.Update_NewsItems(txb_ETitle.Text,txb_ESmallDesc.Text, Drp_CategoryE.SelectedValue,
                           RadEditor2.Html, flname, Convert.ToInt32(ch_Status.Checked), 
                            Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lbl_HidNewsID.Text),
                            Convert.ToInt32(Ch_ShowPlaceE.Checked), Convert.ToInt32(txb_PriorityE.Text), 
                            Convert.ToInt32(txb_VisitE.Text));

                ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                this.BindNewsList();
                MultiView1.ActiveViewIndex = 1;

            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
                // Failures switch to view 3, as setEditItems does.
                MultiView1.ActiveViewIndex = 3;
            }
        }
        /// <summary>
        /// Shows the full list without changing HiddenField_GridMode.
        /// </summary>
        protected void IB_ViewAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Only data rows get the row CSS class; header, footer and pager rows keep their own
        /// styling.
        /// </summary>
        protected void GridView1_RowCreated(object sender,GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }
        /// <summary>
        /// Same as ImageBtn_New_Click but also sets the grid mode to list.
        /// </summary>
        protected void LinkButton1_Click(object sender,EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                this.SetResizePicInfo();
                this.formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Setting the mode to list makes later paging and priority saves rebind the full list.
        /// </summary>
        protected void LinkButton2_Click(object sender,EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                 this.BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {

            }
        }
        protected void LinkButton3_Click(object sender,EventArgs e)
        {
            CatgBind();
        }
        /// <summary>
        /// Opens the category manager in add mode: binds its grid, sets HiddenField_Catg to new,
        /// clears the name box and shows view 4.
        /// </summary>
        private void CatgBind()
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                this.BindCatg();
                HiddenField_Catg.Value = "new";
                MultiView1.ActiveViewIndex = 4;
                Txb_CatgName.Text = "";
            }
            catch
            {

            }
        }
        /// <summary>
        /// Uses the same GetAllCategories arguments as BindDrpCatg, so the grid and dropdowns list
        /// the same categories.
        /// </summary>
        private void BindCatg()
        {
            try
            {
                Grid_Catg.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 101);
                Grid_Catg.DataBind();
            }
            catch
            {

            }
        }
        /// <summary>
        /// In new mode inserts a category for the admin language; in edit mode renames the one in
        /// HiddenField_CatId and returns the form to new mode. Any other value does nothing but
        /// still clears the box. The dropdowns are rebuilt afterwards so the news forms see the
        /// change.
        /// </summary>
        protected void Btn_InsertCatg_Click(object sender,EventArgs e)
        {
            try
            {
                if (HiddenField_Catg.Value == "new")
                {
                    CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 101, Txb_CatgName.Text,0, 1);
                    this.BindCatg();
                    ShowMessage("ثبت با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                }
                else
                    if (HiddenField_Catg.Value == "edit")
                    {
                        CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, 0);
                        this.BindCatg();
                        ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                        HiddenField_Catg.Value = "new";
                    }
                Txb_CatgName.Text = "";
                BindDrpCatg();
            }
            catch { }
        }
        /// <summary>
        /// Uses the category id from CommandArgument: DeleteNewsCatg runs first, then
        /// DeleteCategories, then the grid and dropdowns are rebound.
        /// </summary>
        protected void delcard(object sender,CommandEventArgs e)
        {
            try
            {
                CatgClass.DeleteNewsCatg(Convert.ToInt32(e.CommandArgument));
                CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                this.BindCatg();
                BindDrpCatg();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch
            {

            }
        }
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                // The news id comes from the row command's CommandArgument; the full list is
                // rebound afterwards even if a search was shown.
                NewsClass.DelByNewsId(Convert.ToInt32(e.CommandArgument));
                BindNewsList();
               ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rows[0] throws when no category matches; the catch swallows it and the form stays as it
        /// was.
        /// </summary>
        protected void editCatg(object sender,CommandEventArgs e)
        {
            try
            {
                Txb_CatgName.Text = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument)).Rows[0]["CategoryName"].ToString();
                HiddenField_Catg.Value = "edit";
                HiddenField_CatId.Value = e.CommandArgument.ToString();
                BindDrpCatg();
            }
            catch { }
        }
        /// <summary>
        /// Setting PageIndex before rebinding makes DataBind show the requested page.
        /// </summary>
        protected void Grid_Catg_PageIndexChanging(Object sender,GridViewPageEventArgs e)
        {
            Grid_Catg.PageIndex = e.NewPageIndex;
            this.BindCatg();
        }
        protected void Grid_News_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            Grid_News.PageIndex = e.NewPageIndex;
            // Any mode other than list or search leaves the grid without a rebind.
            if(HiddenField_GridMode.Value=="list")
            this.BindNewsList();
            else if(HiddenField_GridMode.Value == "search")
                this.BindNewsList_Search();
        }
        /// <summary>
        /// Builds the start and end dates from the day, month and year lists read as Persian
        /// calendar values, then binds the news matching those dates and the selected group. An
        /// impossible date, such as day 31 with month 12, throws and leaves the grid unchanged.
        /// </summary>
        private void BindNewsList_Search()
        {
            try
            {
                PersianCalendar persianCalendar = new PersianCalendar();

                DateTime SearchFirstDate = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue), persianCalendar);
                DateTime SearchLastDate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), persianCalendar);
                Grid_News.DataSource = NewsClass.GetNewsSearchDate(Convert.ToInt32(CurrentLangAdmin), SearchFirstDate, SearchLastDate, Drp_Groups.SelectedValue);
                Grid_News.DataBind();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {

            }
        }
        protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
        {
            HiddenField_GridMode.Value = "search";
            BindNewsList_Search();
        }
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                int cnt = 0;
                string selectedrow;
                // Rows holds only the current page, so checked items on other pages are not seen.
                foreach (GridViewRow rw in Grid_News.Rows)
                {                    
                    if (((CheckBox)rw.Cells[0].FindControl("Ch_Select")).Checked)
                    {
                        // The news id is read from the lbl_T1 label in the row's first cell.
                        selectedrow = ((Label)rw.Cells[0].FindControl("lbl_T1")).Text; 
                        NewsClass.DelByNewsId(Convert.ToInt32(selectedrow));
                        cnt++;
                    }
                }
                // Always rebinds the full list, even if a search was shown.
                BindNewsList();
                // cnt decides between the success message and the nothing-selected warning.
                if (cnt > 0) ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                else ShowMessage("موردی انتخاب نشده است", RAD.BaseClass.MessageType.Warning);
            }
            catch
            {

            }
        }
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.SetResizePicInfo();
                this.formCleaner();
                MultiView1.ActiveViewIndex = 0;

            }
            catch
            {

            }
        }
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string newpr, newsid;
                // Every row on the current page is saved, whether its priority changed or not; a
                // non-numeric value throws partway, after earlier rows are already saved.
                foreach (GridViewRow rw in Grid_News.Rows)
                {
                    newpr = ((TextBox)rw.Cells[2].FindControl("txb_Priority")).Text;
                    newsid = ((Label)rw.Cells[0].FindControl("lbl_T1")).Text;
                    NewsClass.UpdatePriority(Convert.ToInt32(newsid), Convert.ToInt32(newpr));
                    // Called once per row; with no rows no message is shown.
                    ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                }
                if (HiddenField_GridMode.Value == "list")
                    this.BindNewsList();
                else if (HiddenField_GridMode.Value == "search")
                    this.BindNewsList_Search();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
        }
        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string val; string nid;int pr;
                // Each row supplies the id from lbl_T12, the name from the first cell and the
                // priority from the second; a non-numeric priority stops the loop with earlier
                // rows already saved.
                foreach (GridViewRow rw in Grid_Catg.Rows)
                {
                    val = ((TextBox)rw.Cells[0].FindControl("txb_CategoryName")).Text;
                    nid = ((Label)rw.Cells[0].FindControl("lbl_T12")).Text;
                    pr = Convert.ToInt32(((TextBox)rw.Cells[1].FindControl("txb_Priority")).Text);
                    CatgClass.UpdateNameByIdInlinePriority(Convert.ToInt32(nid), val,pr);
                    ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                }
                // Rebuilding the dropdowns lets the news forms show renamed categories.
                BindDrpCatg();
                BindCatg();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
        }
    }
}
