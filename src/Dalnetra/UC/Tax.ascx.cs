/*
 * Maintains a list of categories, each with a name and a whole-number value, through TCatg, always
 * with the admin language and the fixed argument 201. HiddenField_Catg carries the form mode
 * ("new" or "edit") across postbacks, and HiddenField_CatId carries the id being edited. editCatg
 * fills the form and switches to edit, Btn_InsertCatg_Click inserts or updates by that mode, and
 * formCleaner returns to new. Grid rows can also be saved all at once through
 * ImageBtn_CatgUpdate_Click. Most handlers swallow exceptions with an empty catch, so failures
 * there show no message.
 */
using System;
using System.Data; 
using System.Web;
using System.Web.UI;  
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RAD.Dalnetra.UC
{
    public partial class Tax : BaseClass.UnSecureForm
    {
        TCatg CatgClass = new TCatg();
        Company CoClass = new Company();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    CatgBind();
                    MultiView1.ActiveViewIndex = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Resetting the mode to "new" matters: without it, the next save after an edit would
        /// update the previously edited id again.
        /// </summary>
        private void formCleaner()
        {
            Txb_CatgName.Text =
                Txb_Percentage.Text =
                string.Empty;
            HiddenField_Catg.Value = "new";
        }
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                CatgBind();
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        /// <summary>
        /// Unlike BindCatg, this also resets the grid and form mode and shows the first view, so it
        /// suits a full reset rather than a simple refresh.
        /// </summary>
        private void CatgBind()
        {
            try
            {
                HiddenField_GridMode.Value = "list";
              
                BindCatg();
                HiddenField_Catg.Value = "new";
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }

        private void BindCatg()
        {
            try
            {
                // CurrentLangAdmin must parse as an integer. Otherwise Convert.ToInt32 throws, the
                // empty catch runs, and the grid stays unbound.
                Grid_Catg.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 201);
                Grid_Catg.DataBind();
            }
            catch { }
        }

     
        protected void Btn_InsertCatg_Click(object sender, EventArgs e)
        {
            try
            {
                if (HiddenField_Catg.Value == "new")
                {
                    // Txb_Percentage goes through Convert.ToInt32, so an entry such as "12.5"
                    // throws FormatException. The silent catch then skips the save, the message
                    // and formCleaner.
                    CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 201, Txb_CatgName.Text, Convert.ToInt32(Txb_Percentage.Text), 1);
                    BindCatg();
                    ShowMessage("ثبت با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                }
                else if (HiddenField_Catg.Value == "edit")
                {
                    // The id comes from HiddenField_CatId, which editCatg set when the row was
                    // picked for editing.
                    CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, Convert.ToInt32(Txb_Percentage.Text));
                    BindCatg();
                    ShowMessage("تغییرات با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                }
                // Runs after either branch, so a finished edit leaves the form blank and back in
                // "new" mode.
                formCleaner();
            }
            catch { }
        }
        protected void delcard(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument holds the category id from the clicked grid button. The grid is
                // rebound afterwards so the deleted row disappears.
                CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                BindCatg();
                ShowMessage("حذف با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
            }
            catch { }
        }
        protected void editCatg(object sender, CommandEventArgs e)
        {
            try
            {
                // Rows[0] throws when the id no longer returns a row. The catch then leaves the
                // form and its mode unchanged.
                DataRow catg = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument)).Rows[0];
                Txb_CatgName.Text = catg["CategoryName"].ToString();
                // The Status column is what the percentage box edits, matching how
                // Btn_InsertCatg_Click and the inline update send that same number back.
                Txb_Percentage.Text = catg["Status"].ToString();
                HiddenField_Catg.Value = "edit";
                HiddenField_CatId.Value = e.CommandArgument.ToString();
            }
            catch { }
        }
        protected void Grid_Catg_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, or the grid would redraw the old
            // page.
            Grid_Catg.PageIndex = e.NewPageIndex;
            BindCatg();
        }
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }

        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            { 
                string capt;
                int slid;
                string sli ;                          
                // Walks the grid rows on the current page and reads each edited name, numeric
                // value and hidden id label. A non-numeric value in one row stops the loop there:
                // earlier rows are already saved, and the error message is shown.
                foreach (GridViewRow row in Grid_Catg.Rows)
                {
                   capt= ((TextBox)row.Cells[0].FindControl("txb_CategoryName")).Text;
                   slid = Convert.ToInt32 (((TextBox)row.Cells[1].FindControl("txb_Status")).Text);
                   sli=((Label)row.Cells[0].FindControl("lbl_T12")).Text;
                   CatgClass.UpdateNameByIdInlineStatus(Convert.ToInt32(sli), capt, slid, 1);
                    ShowMessage("تغییرات با موفقیت انجام گردید", BaseClass.MessageType.FinalAction);
                    BindCatg();
             
                }
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", BaseClass.MessageType.Error);
            }
        }
    }
}
