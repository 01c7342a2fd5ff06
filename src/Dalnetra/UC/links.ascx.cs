/*
 * Admin screen for managing links, built on a MultiView with a form (view 0), a list (view 1) and
 * an error view (view 2). A query-string id opens the form with that record loaded; without one,
 * the list for the current admin language is bound. HiddenField_Mode and HiddenField_Id carry new
 * or edit state across postbacks, and Btn_Insert_Click sends both cases to the same Insert_Update
 * call, which differ only in picture and Persian date. The list view supports deleting one row,
 * deleting checked rows and saving row priorities, and each successful change rebinds the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RAD.BLL;
using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
    public partial class links : UnSecureForm
    {
        private TLinks AdsClass = new TLinks();
        private Company CoClass = new Company();

        /// <summary>
        /// Holds the record loaded by setEdit and is only filled during that call.
        /// </summary>
        private DataTable AdsTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first load picks a view; on postbacks the MultiView keeps the view
                // chosen by earlier handlers.
                if (!IsPostBack)
                {
                    // The adhgsfdid query-string value is the id of the link to edit.
                    if (Request.QueryString["adhgsfdid"] != null)
                    {
                        setEdit();
                    }
                    else
                    {
                        BindAdsList();
                        MultiView1.ActiveViewIndex = 1;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// CommandArgument carries the row id; the grid is rebound afterward so the deleted row
        /// disappears.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                AdsClass.DelById(Convert.ToInt32(e.CommandArgument));

                BindAdsList();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch
            {
            }
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Only data rows get the class, so header, footer and pager rows keep their own
            // styling.
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        protected void Grid_Ads_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid has to be bound again after PageIndex changes for the new page to appear.
            Grid_Ads.PageIndex = e.NewPageIndex;
            BindAdsList();
        }

        /// <summary>
        /// CurrentLangAdmin must parse as an integer; any failure leaves the grid as it was.
        /// </summary>
        private void BindAdsList()
        {
            try
            {
                Grid_Ads.DataSource = AdsClass.Get_AllLinks(Convert.ToInt32(CurrentLangAdmin));
                Grid_Ads.DataBind();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads one link by query-string id and admin language into the form. It keeps the picture
        /// URL, id and original Persian date in lbl_HidImgUrl, HiddenField_Id and lbl_HidPdate for
        /// the later update. When no row matches, an error shows in view 2; a non-numeric id, or a
        /// Target value not present in Drp_Target, throws and also ends in view 2.
        /// </summary>
        private void setEdit()
        {
            try
            {
                AdsTable = AdsClass.SelById(Convert.ToInt32(Request.QueryString["adhgsfdid"]), Convert.ToInt32(CurrentLangAdmin));
                if (AdsTable.Rows.Count > 0)
                {
                    lbl_HidImgUrl.Text = AdsTable.Rows[0]["SmallPic"].ToString();
                    HiddenField_Id.Value = AdsTable.Rows[0]["id"].ToString();
                    txb_Tooltip.Text = AdsTable.Rows[0]["ToolTip"].ToString();
                    txb_Url.Text = AdsTable.Rows[0]["URL"].ToString();
                    txb_Priority.Text = AdsTable.Rows[0]["Priority"].ToString();
                    Drp_Target.SelectedValue = AdsTable.Rows[0]["Target"].ToString();
                    lbl_HidPdate.Text = AdsTable.Rows[0]["PDate"].ToString();

                    MultiView1.ActiveViewIndex = 0;
                    // Edit mode makes Btn_Insert_Click reuse the stored picture and date instead
                    // of the defaults.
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
        /// Prepares the form for a new entry: priority defaults to 1, the id to 0, and Target to
        /// its first item.
        /// </summary>
        private void formCleaner()
        {
            txb_Tooltip.Text = txb_Url.Text = "";
            txb_Priority.Text = "1";
            Drp_Target.SelectedIndex = 0;

            HiddenField_Mode.Value = "new";
            HiddenField_Id.Value = "0";
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                formCleaner();
                HiddenField_Mode.Value = "new";
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Goes back to the list and rebinds it so any changes show.
        /// </summary>
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                BindAdsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// New mode sends nopic.png and today's Persian date; edit mode sends the picture and date
        /// that setEdit loaded, and both pass the form's id. A non-numeric priority throws, so only
        /// the error message appears and the form view stays open.
        /// </summary>
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                if (HiddenField_Mode.Value == "new")
                {
                    ClsDate D = new ClsDate();
                    string PDate = D.GetPersianDate();
                    string ImgName = "nopic.png";

                    AdsClass.Insert_Update(ImgName, "CoName", txb_Tooltip.Text, txb_Url.Text, 50, DateTime.Now, PDate,DateTime.Now,0, Convert.ToInt32(CurrentLangAdmin), 1, Drp_Target.SelectedValue, Convert.ToInt32(txb_Priority.Text), Convert.ToInt32(HiddenField_Id.Value));
                    ShowMessage("آگهی جدید با موفقیت ثبت گردید", RAD.BaseClass.MessageType.FinalAction);

                    BindAdsList();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    string PicUrl;
                    PicUrl = lbl_HidImgUrl.Text;
                    AdsClass.Insert_Update(PicUrl, "CoName", txb_Tooltip.Text, txb_Url.Text, 50, DateTime.Now, lbl_HidPdate.Text, DateTime.Now, 0, Convert.ToInt32(CurrentLangAdmin), 1, Drp_Target.SelectedValue, Convert.ToInt32(txb_Priority.Text), Convert.ToInt32(HiddenField_Id.Value));

                    ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);

                    BindAdsList();
                    MultiView1.ActiveViewIndex = 1;
                }
            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
            }
        }

        /// <summary>
        /// Deletes each row whose Ch_Select box is checked, taking its id from lbl_T1. It counts
        /// the deletions so that an empty selection gets a warning instead of a success message.
        /// Grid_Ads.Rows holds only the current page, so checked rows on other pages are not seen.
        /// </summary>
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                int DelCount = 0;
                foreach (GridViewRow Row in Grid_Ads.Rows)
                {
                    if (((CheckBox)Row.Cells[0].FindControl("Ch_Select")).Checked)
                    {
                        string id = ((Label)Row.Cells[0].FindControl("lbl_T1")).Text;
                        AdsClass.DelById(Convert.ToInt32(id));
                        DelCount++;
                    }
                }
                // Rebinding after the loop, not inside it, keeps Grid_Ads.Rows unchanged while it
                // is being walked.
                BindAdsList();
                if (DelCount > 0)
                    ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                else
                    ShowMessage("موردی انتخاب نشده است", RAD.BaseClass.MessageType.Warning);
            }
            catch
            {
            }
        }

        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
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
        /// Saves the priority textbox of every row on the current page, whether it changed or not,
        /// then rebinds. The first non-numeric priority stops the loop and shows an error, leaving
        /// the earlier rows saved.
        /// </summary>
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string Priority, Id;
                foreach (GridViewRow Row in Grid_Ads.Rows)
                {
                    Priority = ((TextBox)Row.Cells[2].FindControl("txb_Priority")).Text;
                    Id = ((Label)Row.Cells[0].FindControl("lbl_T1")).Text;
                    AdsClass.UpdatePriority(Convert.ToInt32(Id), Convert.ToInt32(Priority));
                    ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                }
                BindAdsList();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
        }
    }
}
