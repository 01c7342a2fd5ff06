/*
 * Manages picture gallery categories and gallery pictures for the current admin language.
 * Categories of type 104 fill two drop-downs: Drp_Groups filters the picture list and Drp_Groups2
 * picks the group in the edit form, so BindDrpCatg runs again after every category change.
 * btn_Insert_Click saves an uploaded picture as a large GL_ file plus a resized JPEG GS_ copy
 * under ../files/, then inserts or updates the record as HiddenField_Mode says. Hidden fields
 * carry the edit id, picture names, date and mode between postbacks, and clearForm resets them to
 * new-item defaults.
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
    using System.IO;

    public partial class imgGallery : UnSecureForm
    {
        PicGallery GallClass = new PicGallery();
        TCatg CatgClass = new TCatg();
        Company CoClass = new Company();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // Order matters: SetResizePicInfo fills the column count and BindDrpCatg fills
                    // Drp_Groups before bindGrid reads both.
                    clearForm();
                    SetResizePicInfo();
                    BindDrpCatg();
                    bindGrid();
                    MultiView1.ActiveViewIndex = 0;
                    Img_Small.Visible = false;
                }
            }
            catch { }
        }

        private void BindDrpCatg()
        {
            try
            {
                // Clearing first keeps repeated rebinds from duplicating items.
                Drp_Groups.Items.Clear();
                Drp_Groups2.Items.Clear();
                DataTable dt = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 104);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each item is inserted at index i and then given the category Id as its
                    // value, so both lists hold the same id and name pairs in the same order.
                    Drp_Groups.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                    Drp_Groups.Items[i].Value = dt.Rows[i]["Id"].ToString();

                    Drp_Groups2.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString());
                    Drp_Groups2.Items[i].Value = dt.Rows[i]["Id"].ToString();
                }
            }
            catch { }
        }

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
                HiddenField_Catg.Value = "new";
                MultiView1.ActiveViewIndex = 2;
                Txb_CatgName.Text = "";
            }
            catch { }
        }

        private void BindCatg()
        {
            try
            {
                Grid_Catg.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 104); ;
                Grid_Catg.DataBind();
            }
            catch { }
        }

        protected void Btn_InsertCatg_Click(object sender, EventArgs e)
        {
            try
            {
                // A mode other than new or edit saves nothing but still clears the name box and
                // rebinds the lists.
                if (HiddenField_Catg.Value == "new")
                {
                    CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 104, Txb_CatgName.Text, 0, 1);
                    BindCatg();
                    ShowMessage("ثبت با موفقیت انجام شد", MessageType.FinalAction);
                }
                else if (HiddenField_Catg.Value == "edit")
                {
                    CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, 0);
                    BindCatg();
                    ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                    // Returning to new mode makes the next save insert rather than overwrite the
                    // same category again.
                    HiddenField_Catg.Value = "new";
                }
                Txb_CatgName.Text = "";

                BindDrpCatg();
            }
            catch { }
        }

        protected void delcard(object sender, CommandEventArgs e)
        {
            try
            {
                // Both calls get the same id in this order; if the first throws, the second is
                // skipped and the category stays.
                CatgClass.DeleteNewsCatg(Convert.ToInt32(e.CommandArgument));
                CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                BindCatg();
                BindDrpCatg();
                ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch { }
        }

        protected void editCatg(object sender, CommandEventArgs e)
        {
            try
            {
                // Throws when the id has no row, leaving the form unchanged.
                Txb_CatgName.Text = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument)).Rows[0]["CategoryName"].ToString();
                HiddenField_Catg.Value = "edit";
                HiddenField_CatId.Value = e.CommandArgument.ToString();
                BindDrpCatg();
            }
            catch { }
        }

        protected void Grid_Catg_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Catg.PageIndex = e.NewPageIndex;
            BindCatg();
        }

        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string CatgName, CatgId;
                int Priority;
                foreach (GridViewRow row in Grid_Catg.Rows)
                {
                    CatgName = ((TextBox)row.Cells[0].FindControl("txb_CategoryName")).Text;
                    CatgId = ((Label)row.Cells[0].FindControl("lbl_T12")).Text;
                    // A non-numeric priority throws and stops the loop; rows already written keep
                    // their new values.
                    Priority = Convert.ToInt32(((TextBox)row.Cells[1].FindControl("txb_Priority")).Text);
                    CatgClass.UpdateNameByIdInlinePriority(Convert.ToInt32(CatgId), CatgName, Priority);

                    // Called once per row, so an empty grid shows no message at all.
                    ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);
                }
                BindDrpCatg();
                BindCatg();
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }

        private void bindGrid()
        {
            try
            {
                // Shows pictures of the group selected in Drp_Groups, which is the first category
                // right after a fresh bind.
                DataList_Gall.DataSource = GallClass.SelByGroupId(Drp_Groups.SelectedValue);
                DataList_Gall.DataBind();
                // RepeatColumns is used when the list renders, so setting it after DataBind still
                // applies; an empty or non-numeric count throws here after the bind.
                DataList_Gall.RepeatColumns = Convert.ToInt32(HiddenField_Count_Gall_Col.Value);
            }
            catch { }
        }

        private void SetResizePicInfo()
        {
            try
            {
                // The first settings row gives the resize width and the gallery column count; with
                // no rows both controls keep their current values.
                DataTable dt = CoClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (dt.Rows.Count > 0)
                {
                    txb_GallImgW.Text = dt.Rows[0]["GallImgW"].ToString();
                    HiddenField_Count_Gall_Col.Value = dt.Rows[0]["GallColCount"].ToString();
                }
            }
            catch
            {
                // The fallback width applies only when reading the settings fails, not when no row
                // is found.
                txb_GallImgW.Text = "500";
            }
        }

        protected void EditFile(object sender, CommandEventArgs e)
        {
            try
            {
                int Id = Convert.ToInt32(e.CommandArgument);
                HiddenField_Id.Value = Id.ToString();
                HiddenField_Mode.Value = "edit";
                btn_Insert.Text = "ویرایش شود";
                lbl_Status.Text = "ویرایش";
                DataTable dt = GallClass.SelById(Id);
                txb_Desc.Text = dt.Rows[0]["PicDesc"].ToString();
                txb_FName.Text = dt.Rows[0]["PicName"].ToString();
                // Current picture names go into hidden fields so saving without a new upload keeps
                // them.
                HiddenField_SPic.Value = dt.Rows[0]["SmallPic"].ToString();
                HiddenField_LPic.Value = dt.Rows[0]["LargePic"].ToString();
                Ch_ShowPlace.Checked = Convert.ToBoolean(dt.Rows[0]["ShowPlace"]);
                HiddenField_GDate.Value = dt.Rows[0]["GDate"].ToString();
                txb_Priority.Text = dt.Rows[0]["Priority"].ToString();
                // Setting SelectedValue throws if the stored group is not in Drp_Groups2, and the
                // catch leaves the view where it was.
                Drp_Groups2.SelectedValue = dt.Rows[0]["GroupId"].ToString();
                Img_Small.ImageUrl = "../../files/" + dt.Rows[0]["SmallPic"].ToString();
                Img_Small.Visible = true;
                MultiView1.ActiveViewIndex = 3;
            }
            catch { }
        }

        protected void LinkButton_New_Click(object sender, EventArgs e)
        {
            clearForm();
            bindGrid();
            MultiView1.ActiveViewIndex = 1;
        }

        private void clearForm()
        {
            txb_Desc.Text = txb_FName.Text = string.Empty;
            HiddenField_Mode.Value = "new";
            btn_Insert.Text = lbl_Status.Text = "ثبت جدید";
            Img_Small.Visible = false;
            // A new item gets the current time as its date; EditFile replaces it with the stored
            // GDate.
            HiddenField_GDate.Value = DateTime.Now.ToString();
            txb_Priority.Text = "1";
            MultiView1.ActiveViewIndex = 0;
            Ch_ShowPlace.Checked = false;
        }

        protected void DelFile(object sender, CommandEventArgs e)
        {
            try
            {
                int Id = Convert.ToInt32(e.CommandArgument);

                DataTable dt = GallClass.SelById(Id);
                // Each file delete has its own catch so a missing or locked file stops neither the
                // other delete nor the record removal.
                try
                {
                    File.Delete(Server.MapPath("../files/" + dt.Rows[0]["SmallPic"].ToString()));
                }
                catch { }
                try
                {
                    File.Delete(Server.MapPath("../files/" + dt.Rows[0]["LargePic"].ToString()));
                }
                catch { }
                GallClass.DelById(Id);
                ShowMessage("عكس مورد نظر با موفقیت از آلبوم حذف گردید", MessageType.FinalAction);
                bindGrid();
            }
            catch { }
        }

        protected void btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                ClsDate CyClass = new ClsDate();
                // The Persian date is built from the hidden GDate, so an edit keeps the item's
                // stored date.
                string PersianDate = CyClass.GetPersianDate(Convert.ToDateTime(HiddenField_GDate.Value));
                string Filename = "nopic.png";
                string pathaddr = Server.MapPath("../files/");
                string GPic = HiddenField_LPic.Value;
                string ShPic = HiddenField_SPic.Value;
                if (FileUpload1.HasFile)
                {
                    // Same time-stamp pattern as the brand upload: day 45, millisecond 123, minute
                    // 7 and a.jpg give 451237a.jpg, stored as GL_451237a.jpg and GS_451237a.jpg.
                    Filename = System.DateTime.Now.DayOfYear.ToString() + System.DateTime.Now.Millisecond.ToString() + System.DateTime.Now.Minute.ToString() + Path.GetFileName(FileUpload1.FileName);
                    if (!settingcms.IsImageFileName(Filename))
                    {
                        ShowMessage("خطا در انجام عملیات", MessageType.Error);
                        return;
                    }
                    GPic = "GL_" + Filename;
                    ShPic = "GS_" + Filename;
                    FileUpload1.SaveAs(pathaddr + GPic);
                    System.Drawing.Image sourceImage = System.Drawing.Image.FromFile(pathaddr + GPic);
                    System.Drawing.Image finalImage = null;
                    ImgResize Im = new ImgResize();
                    // ImgResize.ConstrainProportions produces the small copy from the width typed
                    // in txb_GallImgW; a non-numeric width throws before any record is written.
                    finalImage = Im.ConstrainProportions(sourceImage, Convert.ToInt32(txb_GallImgW.Text), RAD.BaseClass.Dimensions.Width);
                    // The small copy is always written as JPEG, whatever extension its name
                    // carries.
                    finalImage.Save(pathaddr + ShPic, System.Drawing.Imaging.ImageFormat.Jpeg);
                    finalImage.Dispose();
                    // Image.FromFile keeps the large file locked until it is disposed, so both
                    // images are released here.
                    sourceImage.Dispose();
                }

                if (HiddenField_Mode.Value == "new")
                {
                    // New items need an upload; edits without one reuse the names EditFile put
                    // into the hidden fields.
                    if (!FileUpload1.HasFile)
                    {
                        ShowMessage("لطفا ابتدا عكس را انتخاب نمائید", MessageType.Warning);
                        return;
                    }
                    GallClass.Insert_NewsItems(Drp_Groups2.SelectedValue, ShPic, GPic, txb_Desc.Text,
                        txb_FName.Text, Convert.ToInt32(CurrentLangAdmin), Drp_Groups2.SelectedItem.Text,
                        Convert.ToInt32(Ch_ShowPlace.Checked), Convert.ToDateTime(HiddenField_GDate.Value), PersianDate,
                        Convert.ToInt32(txb_Priority.Text));
                    ShowMessage("عکس جدید با موفقیت ثبت گردید", MessageType.FinalAction);
                }
                else
                {
                    GallClass.UpdateItems(Drp_Groups2.SelectedValue, ShPic, GPic, txb_Desc.Text,
                            txb_FName.Text, Convert.ToInt32(CurrentLangAdmin),
                            Drp_Groups2.SelectedItem.Text, Convert.ToInt32(HiddenField_Id.Value), Convert.ToInt32(Ch_ShowPlace.Checked), Convert.ToDateTime(HiddenField_GDate.Value), PersianDate,
                        Convert.ToInt32(txb_Priority.Text));
                    ShowMessage("تغییرات با موفقیت انجام شد", MessageType.FinalAction);
                }
                // Switching the filter to the saved group makes the refreshed list show the item
                // just saved.
                Drp_Groups.SelectedValue = Drp_Groups2.SelectedValue;
                clearForm();
                bindGrid();
            }
            catch { }

        }

        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            clearForm();
            MultiView1.ActiveViewIndex = 0;
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            SetResizePicInfo();
            clearForm();
            bindGrid();
            // Reloads the resize settings before opening the form view, so the width box shows the
            // stored value.
            MultiView1.ActiveViewIndex = 3;
        }

        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            bindGrid();
        }
    }
}
