/*
 * Lets an admin list, add, edit, delete and toggle the status of brand records, each with a name,
 * a status flag and a picture file. Page_Load picks the starting view: an adhgsfdid query value
 * loads that record into the edit view, otherwise BindGrid shows the list for the current admin
 * language. Insert and update save an optional upload under a time-stamped name, pass that name
 * and the form values to TBrands, then rebind the grid. lbl_HidID and lbl_HidImgUrl carry the
 * edited record's id and picture name across the postback to Btn_Update_Click.
 */
namespace RAD.Dalnetra.UC
{
    using RAD.BaseClass;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public partial class Brands : UnSecureForm
    {
        /// <summary>
        /// One TBrands instance serves every data call on this control; AdsTable only holds the row
        /// read by setEdit.
        /// </summary>
        private TBrands AdsClass = new TBrands();
        private DataTable AdsTable;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Setup runs on the first request only, so postbacks keep the view and fields the
                // handlers left.
                if (!IsPostBack)
                {
                    if (Request.QueryString["adhgsfdid"] != null)
                    {
                        setEdit();
                    }
                    else
                    {
                        BindGrid();                  
                    }
                }
            }
            catch { }
        }

        private void setEdit()
        {
            try
            {
                // Convert.ToInt32 throws on a non-numeric adhgsfdid, and the catch below turns
                // that into an error message and view 3.
                AdsTable = AdsClass.Get_Brands_ByID(Convert.ToInt32(Request.QueryString["adhgsfdid"]));
                if (AdsTable.Rows.Count > 0)
                {
                    // The picture name is kept in a label so an update without a new upload can
                    // reuse it.
                    lbl_HidImgUrl.Text = AdsTable.Rows[0]["SmallPic"].ToString();
                    lbl_HidID.Text = AdsTable.Rows[0]["id"].ToString();
                    Img_Ads.ImageUrl = "../../eimg/" + AdsTable.Rows[0]["SmallPic"];
                    txb_EName.Text = AdsTable.Rows[0]["Name"].ToString();
                    // A DBNull or non-boolean Status value makes Convert.ToBoolean throw, which
                    // lands in the catch.
                    Ch_StatusE.Checked = Convert.ToBoolean(AdsTable.Rows[0]["Status"]);
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    ShowMessage("Invalid Input", MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }

        private void formCleaner()
        {
            txb_Name.Text = "";
            Ch_StatusE.Checked = Ch_Status.Checked = false;
        }

        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                ClsDate CyClass = new ClsDate();
                string PersianDate = CyClass.GetPersianDate();
                string Filename = "nopic_brands.jpg";
                if (FileUpload1.HasFile)
                {
                    // The name puts day of year, millisecond and minute before the uploaded file
                    // name, e.g. day 45, millisecond 123, minute 7 and logo.png give
                    // Br_451237logo.png.
                    Filename = "Br_" + System.DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond.ToString() + System.DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload1.FileName);
                    // The check runs on the built name before anything is written, so a rejected
                    // upload leaves no file and no record.
                    if (!settingcms.IsImageFileName(Filename))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }
                    FileUpload1.SaveAs(Server.MapPath("../eimg/") + Filename);
                } 
                // Without an upload the record points at nopic_brands.jpg; Convert.ToInt32 on the
                // checkbox stores 1 or 0.
                AdsClass.Insert_NewBrands(Filename,txb_Name.Text, Convert.ToInt32(CurrentLangAdmin),Convert.ToInt32(Ch_Status.Checked));             
                ShowMessage("ثبت جدید با موفقیت انجام گردید", MessageType.FinalAction);
                BindGrid();
            }
            catch { }
        }

        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts from the stored picture name so the existing image stays when no new file
                // is chosen.
                string Filename = lbl_HidImgUrl.Text;
                if (FileUpload2.HasFile)
                {
                    Filename = "Br_" + System.DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond.ToString() + System.DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload2.FileName);
                    if (!settingcms.IsImageFileName(Filename))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }
                    FileUpload2.SaveAs(Server.MapPath("../eimg/") + Filename);
                }
                // The id comes from the hidden label filled by setEdit; if it is empty the
                // conversion throws and the catch shows view 3.
                AdsClass.Update_Brand_Items(Filename,txb_EName.Text, Convert.ToInt32(lbl_HidID.Text), Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(Ch_StatusE.Checked));               
                ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                BindGrid();
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try{ formCleaner();
            MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                BindGrid();                
            }
            catch { }
        }
        private void BindGrid()
        {
            try
            {
                GridView1.DataSource = AdsClass.SelectAll(Convert.ToInt32(CurrentLangAdmin));
                GridView1.DataBind();
                // Every caller that rebinds also returns to the list view through this line.
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }

        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                // The command argument carries the row's id from the grid markup.
                AdsClass.Delete_ByID(Convert.ToInt32(e.CommandArgument));
                BindGrid(); ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch { }

        }

        protected void GridView1_PageIndexChanging1(object sender, GridViewPageEventArgs e)
        {
            // Paging needs a rebind because the grid is given fresh data from TBrands on each
            // request.
            GridView1.PageIndex = e.NewPageIndex;
            BindGrid();
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                int cnt = 0;
                string gid;
                // Every row is written, checked or not, so each row's Status becomes 1 or 0 from
                // its checkbox.
                foreach (GridViewRow rows in GridView1.Rows)
                {
                    gid = ((Label)rows.Cells[0].FindControl("lbl_T1")).Text;
                    AdsClass.Update_Status(Convert.ToInt32(((CheckBox)rows.Cells[0].FindControl("Ch_Select")).Checked), Convert.ToInt32(gid));
                    // cnt counts rows visited, so the warning branch is reached only when the grid
                    // has no rows.
                    cnt++;
                }
                BindGrid();
                if (cnt > 0)
                    ShowMessage("بروزرسانی با موفقیت انجام شد", MessageType.FinalAction);
                else
                    ShowMessage("موردی انتخاب نشده است", MessageType.Warning);
            }
            catch { ShowMessage("بروز خطا", MessageType.Error); }
        }
    }
}
