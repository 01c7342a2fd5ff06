/*
 * Runs an admin screen for image ads with three views: the entry form (index 0), the paged list
 * (1) and an error view (2). On the first request the page either loads one record into the form,
 * when the query string carries an id, or shows the list. Hidden controls keep the mode, record
 * id, current image name and original publish date across postbacks. Btn_Insert_Click uses them to
 * tell an insert from an update and to resend the values the form leaves unchanged. Uploads go to
 * the eimg folder, optionally resized, and every data change rebinds the grid.
 */
using System;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RAD.Dalnetra.UC
{
    public class ads : RAD.BaseClass.UnSecureForm
    {
        #region controls
        protected LinkButton LinkButton1;
        protected LinkButton LinkButton2;
        /// <summary>
        /// Holds "new" or "edit". Btn_Insert_Click takes the update path for any value other than
        /// "new".
        /// </summary>
        protected HiddenField HiddenField_Mode;
        /// <summary>
        /// Keeps the stored image file name while editing, so an update without a new upload writes
        /// the same name back.
        /// </summary>
        protected Label lbl_HidImgUrl;
        /// <summary>
        /// Keeps the record's original PDate text, which the update path passes back unchanged as
        /// the start date.
        /// </summary>
        protected Label lbl_HidPdate;
        /// <summary>
        /// Record id sent to Insert_Update; formCleaner sets it to 0.
        /// </summary>
        protected HiddenField HiddenField_Id;
        protected MultiView MultiView1;
        protected View View1;
        protected System.Web.UI.WebControls.Image Img_Ads;
        protected FileUpload FileUpload1;
        protected CheckBox Ch_Resize;
        protected TextBox txb_NewImgW;
        protected RangeValidator RangeValidator5;
        protected RequiredFieldValidator RequiredFieldValidator8;
        protected TextBox txb_Tooltip;
        protected TextBox txb_Url;
        protected TextBox txb_Priority;
        protected RequiredFieldValidator RequiredFieldValidator9;
        protected RangeValidator RangeValidator2;
        protected DropDownList Drp_Target;
        protected DropDownList Drp_DayTo;
        protected DropDownList Drp_MonthTo;
        protected DropDownList Drp_YearTo;
        protected CheckBox Ch_Status;
        protected Button Btn_Insert;
        protected Button btn_Cancel;
        protected View View2;
        protected ImageButton ImageBtn_DelAll;
        protected ImageButton ImageBtn_New;
        protected ImageButton ImageBtn_UpdateRow;
        protected GridView Grid_Ads;
        protected View View3;
        #endregion
        #region declaration
        Advertise AdsClass = new Advertise();
        Company CoClass = new Company(); 
        /// <summary>
        /// Filled only by setEdit; a new page instance is created for each request, so it is empty
        /// on later postbacks.
        /// </summary>
        DataTable AdsTable;
        #endregion
        #region page load
        /// <summary>
        /// Only the first request sets up the view, and the year list is built before setEdit tries
        /// to select a year in it. Any exception is swallowed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    this.setdate();
                    // Any adhgsfdid value, even a non-numeric one, goes to setEdit, whose own
                    // catch then shows the error view.
                    if (Request.QueryString["adhgsfdid"] != null)
                    {
                        this.setEdit();
                    }
                    else
                    {
                        this.BindAdsList();
                        this.MultiView1.ActiveViewIndex = 1;
                    }
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Deletes the ad whose id arrives as the command argument, then rebinds so the row
        /// disappears. A non-numeric argument or a failed delete is silently ignored.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                AdsClass.DelById(Convert.ToInt32(e.CommandArgument));
                this.BindAdsList();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch { }
        }

        #region GridView1_RowCreated
        /// <summary>
        /// Only data rows get the row class; header, footer and pager rows keep their own styling.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }
        #endregion
        #region Grid_Ads_PageIndexChanging
        /// <summary>
        /// The new index is set before rebinding, because the grid shows whichever page is selected
        /// when DataBind runs over the full list.
        /// </summary>
        protected void Grid_Ads_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Ads.PageIndex = e.NewPageIndex;
            this.BindAdsList();
        }
        #endregion
        #region BindAdsList
        /// <summary>
        /// Fetches every ad for the admin's current language. On an error nothing is bound and no
        /// message is shown.
        /// </summary>
        private void BindAdsList()
        {
            try
            {
                Grid_Ads.DataSource = AdsClass.Get_AllAds(Convert.ToInt32(CurrentLangAdmin));
                Grid_Ads.DataBind();
            }
            catch { }
        }
        #endregion
        #region btn_Cancel_Click
        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            formCleaner();
            this.BindAdsList();
            MultiView1.ActiveViewIndex = 1;
        }
        #endregion
        #region setEdit
        /// <summary>
        /// Loads the record named by the query-string id into the form for the current language and
        /// switches to edit mode. SetResizePicInfo runs first so the resize width is filled in. An
        /// unknown id shows Invalid Input on the error view. A SelectedValue missing from its list
        /// throws into the catch, for example an expiry year before 1389, which setdate never
        /// lists.
        /// </summary>
        void setEdit()
        {
            
            try
            {
                AdsTable = AdsClass.SelById(Convert.ToInt32(Request.QueryString["adhgsfdid"]), Convert.ToInt32(CurrentLangAdmin));
                if (AdsTable.Rows.Count > 0)
                {
                    SetResizePicInfo();
                    lbl_HidImgUrl.Text = AdsTable.Rows[0]["SmallPic"].ToString();
                    HiddenField_Id.Value = AdsTable.Rows[0]["id"].ToString();
                    Img_Ads.ImageUrl = "../../eimg/" + AdsTable.Rows[0]["SmallPic"];
                    Img_Ads.Visible = true;
                    txb_Tooltip.Text = AdsTable.Rows[0]["ToolTip"].ToString();
                    txb_Url.Text = AdsTable.Rows[0]["URL"].ToString();
                    txb_Priority.Text = AdsTable.Rows[0]["Priority"].ToString();
                    Drp_Target.SelectedValue = AdsTable.Rows[0]["Target"].ToString();
                    Ch_Status.Checked = Convert.ToBoolean(AdsTable.Rows[0]["Status"]);
                    lbl_HidPdate.Text = AdsTable.Rows[0]["PDate"].ToString();
                    PersianCalendar pc = new PersianCalendar();
                    // The stored DateTime is split into Persian year, month and day, because the
                    // dropdowns hold Persian values.
                    Drp_YearTo.SelectedValue = pc.GetYear(Convert.ToDateTime(AdsTable.Rows[0]["ExpDate"])).ToString();
                    Drp_MonthTo.SelectedValue = pc.GetMonth(Convert.ToDateTime(AdsTable.Rows[0]["ExpDate"])).ToString();
                    Drp_DayTo.SelectedValue = pc.GetDayOfMonth(Convert.ToDateTime(AdsTable.Rows[0]["ExpDate"])).ToString();
                    MultiView1.ActiveViewIndex = 0;
                    HiddenField_Mode.Value = "edit";
                }
                else
                {
                    ShowMessage("Invalid Input", RAD.BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }
            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }
        #endregion
        #region setdate
        /// <summary>
        /// Rebuilds the Persian year list newest first, from the Persian year of the date five
        /// years ahead down to 1389. Clearing and refilling leaves the first, latest year selected.
        /// Month and day are picked by position, value minus one, so month 7 selects the seventh
        /// item.
        /// </summary>
        void setdate()
        {
            PersianCalendar shamsiDate = new PersianCalendar();
            Drp_YearTo.Items.Clear();

            for (int i = shamsiDate.GetYear(DateTime.Now.AddYears(5)); i >= 1389; i--)
            {
                Drp_YearTo.Items.Add(i.ToString());
            }

            Drp_MonthTo.SelectedIndex = shamsiDate.GetMonth(DateTime.Now) - 1;
            Drp_DayTo.SelectedIndex = shamsiDate.GetDayOfMonth(DateTime.Now) - 1;
        }
        #endregion
        #region IB_New_Click
        /// <summary>
        /// Opens an empty entry form. The width is loaded before formCleaner, which does not touch
        /// txb_NewImgW.
        /// </summary>
        protected void IB_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.SetResizePicInfo();
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        #endregion
        #region formCleaner
        /// <summary>
        /// Resets the form for a new record: priority 1, active, no resize, first target, image
        /// hidden, mode new and id 0. setdate also resets the expiry to the latest year and today's
        /// Persian month and day.
        /// </summary>
        void formCleaner()
        {
            txb_Tooltip.Text = txb_Url.Text = "";
            txb_Priority.Text = "1";
            Ch_Status.Checked = true;
            Ch_Resize.Checked = false;
            Drp_Target.SelectedIndex = 0;
            Img_Ads.Visible = false;
            HiddenField_Mode.Value = "new";
            HiddenField_Id.Value = "0";
            setdate();
        }
        #endregion
        #region LinkButton1_Click
        /// <summary>
        /// Gives the same result as the new-item image buttons, reached from a link.
        /// </summary>
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetResizePicInfo();
                this.setdate();
                this.formCleaner();
                HiddenField_Mode.Value = "new";
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        #endregion
        #region LinkButton2_Click
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                this.BindAdsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            { }
        }
        #endregion
        #region SetResizePicInfo
        /// <summary>
        /// Fills the resize width from the AdsImgW column of the first company row for the
        /// language. With no rows or on an error, the box keeps its current text.
        /// </summary>
        void SetResizePicInfo()
        {
            try
            {
                DataTable dt = CoClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (dt.Rows.Count > 0)
                {
                    txb_NewImgW.Text = dt.Rows[0]["AdsImgW"].ToString();
                }
            }
            catch { }
        }
        #endregion
        #region Btn_Insert_Click
        /// <summary>
        /// Saves the form as a new ad or an update, depending on HiddenField_Mode. Both branches
        /// handle uploads the same way and differ only in default file name, start date and id. Any
        /// conversion or save failure, such as a non-numeric priority or width, falls into the
        /// catch, which shows a general error, and no later step runs.
        /// </summary>
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                if (HiddenField_Mode.Value == "new")
                {
                    ClsDate cd = new ClsDate();
                    string StartDate = cd.GetPersianDate();
                    PersianCalendar shamsiDate = new PersianCalendar();
                    // Builds the expiry from Persian year, month and day; the DateTime holds the
                    // equivalent Gregorian date. A day the Persian month lacks, such as day 31 in
                    // month 8, throws into the catch.
                    DateTime ToDate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), shamsiDate);
                    // Name stored when no file is uploaded.
                    string Filename = "nopic.png";
                    string basePath = Server.MapPath("../eimg/");

                    if (FileUpload1.HasFile)
                    {
                        // The stored name is Ads_ followed by the day of year, millisecond and
                        // minute, unpadded, then the uploaded file's own name. For day 45,
                        // millisecond 7, minute 30 and photo.png, that gives Ads_45730photo.png.
                        Filename = "Ads_" + DateTime.Now.DayOfYear + DateTime.Now.Millisecond + DateTime.Now.Minute + System.IO.Path.GetFileName(FileUpload1.FileName);
                        // The check runs before any file is written, so a rejected name saves
                        // nothing.
                        if (!settingcms.IsImageFileName(Filename))
                        {
                            ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
                            return;
                        }
                        if (Ch_Resize.Checked)
                        {
                            if (txb_NewImgW.Text == string.Empty)
                            {
                                ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", RAD.BaseClass.MessageType.Error);
                                return;
                            }

                            // The original is saved under an ALP_ prefix and read back. It is then
                            // scaled to the requested width with its proportions kept and written
                            // as JPEG under the final name.
                            string tmpImg = "ALP_" + Filename;
                            FileUpload1.SaveAs(Server.MapPath("../eimg/") + tmpImg);
                            System.Drawing.Image img = System.Drawing.Image.FromFile(basePath + tmpImg);
                            System.Drawing.Image bm = null;
                            ImgResize imgresize = new ImgResize();
                            bm = imgresize.ConstrainProportions(img, Convert.ToInt32(txb_NewImgW.Text), RAD.BaseClass.Dimensions.Width);
                            bm.Save(basePath + Filename, ImageFormat.Jpeg);
                            bm.Dispose();
                        }
                        else
                        {
                            FileUpload1.SaveAs(Server.MapPath("../eimg/") + Filename);
                        }
                    }

                    // HiddenField_Id is 0 here after formCleaner, and the start date is today's
                    // Persian date string from ClsDate.
                    AdsClass.Insert_Update(Filename, "CoName", txb_Tooltip.Text, txb_Url.Text, 50, DateTime.Now, StartDate, ToDate, 0, Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(Ch_Status.Checked), Drp_Target.SelectedValue, Convert.ToInt32(txb_Priority.Text),Convert.ToInt32(HiddenField_Id.Value));
                    ShowMessage("تصویر جدید با موفقیت ثبت گردید", RAD.BaseClass.MessageType.FinalAction);
                    this.BindAdsList();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    PersianCalendar shamsiDate = new PersianCalendar();
                    DateTime ToDate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), shamsiDate);
                    // Starts from the stored image name, so the record keeps its picture unless a
                    // new file is uploaded.
                    string Filename = lbl_HidImgUrl.Text;
                    string basePath = Server.MapPath("../eimg/");

                    if (FileUpload1.HasFile)
                    {
                        Filename = "Ads_" + DateTime.Now.DayOfYear + DateTime.Now.Millisecond + DateTime.Now.Minute + System.IO.Path.GetFileName(FileUpload1.FileName);
                        if (!settingcms.IsImageFileName(Filename))
                        {
                            ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
                            return;
                        }
                        if (Ch_Resize.Checked)
                        {
                            if (txb_NewImgW.Text == string.Empty)
                            {
                                ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", RAD.BaseClass.MessageType.Error);
                                return;
                            }

                            string tmpImg = "ALP_" + Filename;
                            FileUpload1.SaveAs(Server.MapPath("../eimg/") + tmpImg);
                            System.Drawing.Image img = System.Drawing.Image.FromFile(basePath + tmpImg);
                            System.Drawing.Image bm = null;
                            ImgResize imgresize = new ImgResize();
                            bm = imgresize.ConstrainProportions(img, Convert.ToInt32(txb_NewImgW.Text), RAD.BaseClass.Dimensions.Width);
                            bm.Save(basePath + Filename, ImageFormat.Jpeg);
                            bm.Dispose();
                        }
                        else
                        {
                            FileUpload1.SaveAs(Server.MapPath("../eimg/") + Filename);
                        }
                    }
                    AdsClass.Insert_Update(Filename, "CoName", txb_Tooltip.Text, txb_Url.Text, 50, DateTime.Now, lbl_HidPdate.Text, ToDate, 0, Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(Ch_Status.Checked), Drp_Target.SelectedValue, Convert.ToInt32(txb_Priority.Text),Convert.ToInt32(HiddenField_Id.Value));
                    ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                    this.BindAdsList();
                    MultiView1.ActiveViewIndex = 1;
                }
            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
            }
        }
        #endregion
        #region ImageBtn_DelAll_Click
        /// <summary>
        /// Deletes every checked row on the grid's current page, reading Ch_Select and the id label
        /// lbl_T1 from the first cell. The grid is rebound once after the loop, and the count picks
        /// the success message or the nothing-selected warning. An error mid-loop keeps the earlier
        /// deletes and shows no message.
        /// </summary>
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                int count = 0;
                foreach (GridViewRow row in Grid_Ads.Rows)
                {
                    if (((CheckBox)row.Cells[0].FindControl("Ch_Select")).Checked)
                    {
                        string id = ((Label)row.Cells[0].FindControl("lbl_T1")).Text;
                        AdsClass.DelById(Convert.ToInt32(id));
                        count += 1;
                    }
                }
                BindAdsList();
                if (count > 0)
                    ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                else
                    ShowMessage("موردی انتخاب نشده است", RAD.BaseClass.MessageType.Warning);
            }
            catch { }
        }
        #endregion
        #region ImageBtn_New_Click
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.SetResizePicInfo();
                this.formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        #endregion
        #region ImageBtn_UpdateRow_Click
        /// <summary>
        /// Saves the priority typed in each row of the current page, read from txb_Priority in the
        /// third cell, against the id in lbl_T1. Rows are written one at a time, so a non-numeric
        /// priority stops the loop with earlier rows updated and later ones not.
        /// </summary>
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                foreach (GridViewRow row in Grid_Ads.Rows)
                {
                    string tmpp = ((TextBox)row.Cells[2].FindControl("txb_Priority")).Text;
                    string tmpID = ((Label)row.Cells[0].FindControl("lbl_T1")).Text;
                    AdsClass.UpdatePriority(Convert.ToInt32(tmpID), Convert.ToInt32(tmpp));
                    // Runs once per row, and not at all when the page has no rows.
                    ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                }
                BindAdsList();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
        }
        #endregion
    }
}
