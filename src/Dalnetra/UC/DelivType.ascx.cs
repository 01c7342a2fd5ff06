/*
 * A user control for managing delivery-type records and the categories whose names they use. It
 * switches between three views of MultiView1: view 0 lists delivery types in Grid_Catg, view 1 is
 * the delivery-type form, and view 2 lists and edits categories in Grid_Catg0. Category names fill
 * Drp_Types, so each category insert, update or delete refills that list through FillDrpTypes.
 * HiddenField_Catg holds "new" or "edit" across postbacks and is shared by both forms: it decides
 * whether their submit buttons insert or update. HiddenField_Id and HiddenField_CatId carry the
 * record being edited, and most handlers swallow exceptions without a message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

using System.Web.Configuration;

using RAD.BaseClass;
using RAD.BLL;
using System.Linq.Expressions;


namespace RAD.Dalnetra.UC
{
    public partial class DelivType :UnSecureForm
    {
        /// <summary>
        /// Business objects created with the control on each request: mClass reads and writes
        /// delivery-type rows, and CatgClass reads and writes category rows.
        /// </summary>
        TDelivery mClass = new TDelivery();
        Company CoClass = new Company();
        TCatg CatgClass = new TCatg();
        /// <summary>
        /// Refilled by every FillDrpTypes call, so it holds only the most recent category list.
        /// </summary>
        DataTable DTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding only on the first request lets postbacks keep the grid state and form
                // input that the user sent. Rebinding on every request would reset the dropdown
                // selection and text boxes before click handlers read them.
                if (!IsPostBack)
                {
                    DelivTypeBind();
                    MultiView1.ActiveViewIndex = 0;
                    // A "delivtypehgfdid" query value opens the form straight into edit mode for
                    // that record.
                    if (Request.QueryString["delivtypehgfdid"] != null) setEditItems();
                }
            }
            catch 
            {
            }

        }
        private void setEditItems() 
        {
            try
            {
                // The id is kept in a hidden field so that Btn_InsertDeliType_Click can pass it to
                // UpdateById on a later postback. A non-numeric value makes Convert.ToInt32 throw,
                // which lands in the catch and returns to the list view.
                HiddenField_Id.Value = Request.QueryString["delivtypehgfdid"].ToString();

                DataTable dt = mClass.SelectById(Convert.ToInt32(HiddenField_Id.Value));
                if (dt.Rows.Count > 0)
                {
                    // Drp_Types items are added by text alone, so their values equal the category
                    // names. If the stored DeliveryName is no longer a category, setting
                    // SelectedValue throws and the catch shows the error.
                    Drp_Types.SelectedValue = dt.Rows[0]["DeliveryName"].ToString();
                    Txb_Addr.Text = dt.Rows[0]["DeliveryAddress"].ToString();
                    Txb_Desc.Text = dt.Rows[0]["Description"].ToString();
                    Txb_Price.Text = dt.Rows[0]["DeliveryPrice"].ToString();

                    MultiView1.ActiveViewIndex = 1;
                    HiddenField_Catg.Value = "edit";
                }
                else
                {
                    ShowMessage("خطا در ورود اطلاعات", RAD.BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 0;
                }
            }
            catch
            {
                ShowMessage("Error Detected", RAD.BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 0;
            }
        }

        private void formCleaner()
        {
            // Also resets the mode to "new" and refills the dropdown, which drops any earlier
            // selection.
            Txb_Desc.Text = Txb_Price.Text = Txb_Addr.Text = string.Empty;
            HiddenField_Catg.Value = "new";
            FillDrpTypes();
        }


        #region Catg
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            CatgBind0();
        }
        private void CatgBind0()
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                BindCatg0();
                HiddenField_Catg.Value = "new";
                MultiView1.ActiveViewIndex = 2;
                Txb_CatgName.Text = "";
            }
            catch { }
        }
        protected void ImageBtn_CatgUpdate_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                string catgName;
                string catgId;
                bool status;
                int catgRank;
                // Each row yields a name, an id from lbl_T14, a status turned into 1 or 0 by
                // Convert.ToInt32(bool), and a rank from txb_Priority. A non-numeric priority
                // throws and stops the loop, and rows already processed stay saved.
                foreach (GridViewRow gridviewRow in Grid_Catg0.Rows)
                {
                    catgName = ((TextBox)gridviewRow.Cells[0].FindControl("txb_CategoryName")).Text;
                    catgId = ((Label)gridviewRow.Cells[0].FindControl("lbl_T14")).Text;
                    status = ((CheckBox)gridviewRow.Cells[1].FindControl("Ch_Status")).Checked;
                    catgRank = Convert.ToInt32(((TextBox)gridviewRow.Cells[2].FindControl("txb_Priority")).Text);
                    CatgClass.UpdateNameByIdInlineStatus(Convert.ToInt32(catgId), catgName, Convert.ToInt32(status), catgRank);
                    ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                    FillDrpTypes();
                    BindCatg0();
                }
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
        }
        private void BindCatg0()
        {
            try
            {
                // This is the same query FillDrpTypes uses, so the grid and the dropdown show the
                // same category list.
                Grid_Catg0.DataSource = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 200);
                Grid_Catg0.DataBind();
            }
            catch { }
        }
        protected void delcard2(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument carries the category id bound to the grid row's delete command.
                CatgClass.DeleteCategories(Convert.ToInt32(e.CommandArgument));
                BindCatg0();
                FillDrpTypes();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch { }
        }
        protected void Btn_InsertCatg_Click(object sender, EventArgs e)
        {
            try
            {
                // "new" inserts a category for the admin language. "edit" updates the id that
                // editCatg stored in HiddenField_CatId. Any other value saves nothing but still
                // clears the form.
                if (HiddenField_Catg.Value == "new")
                {
                    CatgClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), 200, Txb_CatgName.Text, Convert.ToInt32(ch_StatusCatg.Checked), 1);
                    BindCatg0();
                    ShowMessage("ثبت با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                }
                else if (HiddenField_Catg.Value == "edit")
                {
                    CatgClass.UpdateNameById(Convert.ToInt32(HiddenField_CatId.Value), Txb_CatgName.Text, Convert.ToInt32(ch_StatusCatg.Checked));
                    BindCatg0();
                    ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                }
                Txb_CatgName.Text = "";
                ch_StatusCatg.Checked = false;
                FillDrpTypes();
            }
            catch
            { }
        }
        protected void editCatg(object sender, CommandEventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt = CatgClass.SelectById(Convert.ToInt32(e.CommandArgument));
                // An id with no row makes Rows[0] throw, which is swallowed and leaves the form
                // unchanged.
                Txb_CatgName.Text = dt.Rows[0]["CategoryName"].ToString();
                ch_StatusCatg.Checked = Convert.ToBoolean(dt.Rows[0]["Status"]);
                HiddenField_Catg.Value = "edit";
                // Setting the mode and id here makes the next Btn_InsertCatg_Click update this
                // category instead of inserting a new one.
                HiddenField_CatId.Value = e.CommandArgument.ToString();
                FillDrpTypes();
            }
            catch
            { }
        }
        protected void Grid_Catg0_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The GridView needs its data source bound again after the page index changes, or the
            // new page is empty.
            Grid_Catg0.PageIndex = e.NewPageIndex;
            BindCatg0();
        }
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Only data rows get the class; header, footer and pager rows keep their own styling.
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }


        #endregion

        #region DelivType

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                HiddenField_GridMode.Value = "list";
                // DelivTypeBind switches to view 0 and sets mode "new"; the lines after it
                // override the view so an empty form opens.
                DelivTypeBind();
                formCleaner();
                MultiView1.ActiveViewIndex = 1;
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

        private void DelivTypeBind()
        {
            try
            {
                // Rebinds the list and the dropdown and resets the mode, so this is used both for
                // the first load and for the refresh button.
                HiddenField_GridMode.Value = "list";
                BindTypes();
                FillDrpTypes();
                HiddenField_Catg.Value = "new";
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        private void FillDrpTypes()
        {
            // Clearing first keeps repeated calls from adding duplicate items. Items are added by
            // name only, so delivery rows store the category name rather than its id.
            Drp_Types.Items.Clear();
            DTable = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 200);
            for (Int32 i = 0; i < DTable.Rows.Count; i++)
            {
                Drp_Types.Items.Add(DTable.Rows[i]["CategoryName"].ToString());
            }
        }
        private void BindTypes()
        {
            try
            {
                Grid_Catg.DataSource = mClass.GetAllDeliveryTypes(Convert.ToInt32(CurrentLangAdmin));
                Grid_Catg.DataBind();
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, a binding failure shows the exception message to the
                // user.
                ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);
            }
        }

        protected void delcard(object sender, CommandEventArgs e)
        {
            try
            {
                mClass.DeleteDeliveryType(Convert.ToInt32(e.CommandArgument));
                BindTypes();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch { }
        }
        protected void Grid_Catg_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Catg.PageIndex = e.NewPageIndex;
            BindTypes();
        }
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                formCleaner();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        protected void Btn_InsertDeliType_Click(object sender, EventArgs e)
        {
            try
            {
                if (HiddenField_Catg.Value == "new")
                {
                    // Convert.ToInt64 rejects an empty or fractional price such as "12.5", so
                    // nothing is saved and the exception message is shown. An empty dropdown makes
                    // SelectedItem null and throws, and that exception lands in the same catch.
                    mClass.InsertNew(Convert.ToInt32(CurrentLangAdmin), Drp_Types.SelectedItem.Text, Convert.ToInt64(Txb_Price.Text), Txb_Addr.Text.Trim(), Txb_Desc.Text.Trim());
                    BindTypes();
                    ShowMessage("ثبت با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                }
                else if (HiddenField_Catg.Value == "edit")
                {
                    mClass.UpdateById(Convert.ToInt32(HiddenField_Id.Value), Drp_Types.SelectedItem.Text, Convert.ToInt64(Txb_Price.Text), Txb_Addr.Text.Trim(), Txb_Desc.Text.Trim());
                    BindTypes();
                    ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                }
                // After a successful save the form returns to "new" mode and the list view, so the
                // next submit inserts.
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);
            }
        }

        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Counts the deletions so the message can tell success apart from no selection.
                // For example, three checked rows give three deletes, i = 3, and the success
                // message. If a delete throws, earlier rows stay deleted, and the rebind and
                // message are skipped.
                Int32 i = 0;
                string id;
                foreach (GridViewRow gridviewRow in Grid_Catg.Rows)
                {
                    if (((CheckBox)gridviewRow.Cells[0].FindControl("Ch_Select")).Checked)
                    {
                        id = ((Label)gridviewRow.Cells[0].FindControl("lbl_T1")).Text;
                        mClass.DeleteDeliveryType(Convert.ToInt32(id));
                        i++;
                    }
                }
                BindTypes();
                if (i > 0) ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                else ShowMessage("موردی انتخاب نشده است", RAD.BaseClass.MessageType.Warning);
            }
            catch { }

        }
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            DelivTypeBind();
        }
        #endregion
    }
}
