/*
 * Lets an administrator define custom fields on CMS pages picked from a menu tree, and keep a list
 * of allowed values for each field. FillData turns the current admin language's menu rows into
 * nested XML for the tree. Checking a node copies its text, value and value path into form
 * controls, and later handlers read them back. btn_submit_Click inserts or updates fields for the
 * checked nodes. setvaluedetails loads one field into the form and gridbind rebinds the grids and
 * lists from the stored ids. MultiView1's active view is switched by nearly every handler, so the
 * last assignment in a request decides what the user sees.
 */
using System;
using System.Web;
using System.IO;
using System.Web.UI.WebControls;
using System.Web.UI;
using RAD.BaseClass;
using System.Data;

namespace RAD.Dalnetra.UC
{
    public partial class cmsformpages : UnSecureForm
    {
        TMenu MenuClass = new TMenu();
        TCatg CatgClass = new TCatg();
        TPage PageClass = new TPage();
        Product ProdClass = new Product();
        TProperties propertyClass = new TProperties();
        /// <summary>
        /// Holds the field name set by setvaluedetails so that gridbind("view4") in the same
        /// request can show it. The page object is rebuilt on every request, so this value does not
        /// survive a postback.
        /// </summary>
        string StrSpecial = "";
        /// <summary>
        /// Last property table bound to GridView1; it is only assigned in gridbind's reload branch.
        /// </summary>
        DataTable PropTable;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MultiView1.ActiveViewIndex = 1;
                // SetView("empty") runs formCleaner, which sets view index 0, and then sets index
                // 1 again. The first load therefore ends on index 1 with a cleared form.
                FillData(); SetView("empty");
            }
        }
       
        /// <summary>
        /// Looks up the page record tied to menu id sel for the current admin language. When a
        /// record exists, the hidden fields switch to edit mode with that page's Id and MenuID.
        /// Otherwise only the menu id is kept and SetView("new") prepares an empty form. A
        /// non-numeric sel makes Convert.ToInt32 throw, which ends in the error view.
        /// </summary>
        private void SetEdit(string sel)
        {
            try
            {
                int Items = Convert.ToInt32(sel);
                DataTable dt = PageClass.SelByMenuID(Items.ToString(), Convert.ToInt32(CurrentLangAdmin));
                if (dt.Rows.Count > 0)
                {
                    SetPermissionEdit(dt.Rows[0]["Permission"].ToString());
                    HiddenField_Mode.Value = "edit";
                    HiddenField_ID.Value = dt.Rows[0]["Id"].ToString();
                    HiddenField_MenuID.Value = dt.Rows[0]["MenuID"].ToString();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    HiddenField_MenuID.Value = Items.ToString();
                    SetView("new");
                }
            }
            catch
            {
                SetView("error");
            }
        }
        private void SetPermissionEdit(string Path)
        {
        }
        /// <summary>
        /// Builds XML for xmlDataSource. The self-relation from MenuID to ParentID is nested, so a
        /// row with ParentID 3 is written inside the element of the row whose MenuID is 3. Because
        /// constraints are created, MenuID values must be unique, and each non-null ParentID must
        /// match an existing MenuID, or adding the relation throws.
        /// </summary>
        private void FillData()
        {
            DataSet ds = new DataSet();
            ds = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin));

            ds.DataSetName = "Menus";
            ds.Tables[0].TableName = "Menu";
            DataRelation dr = new DataRelation("ParentChild", ds.Tables["Menu"].Columns["MenuID"], ds.Tables["Menu"].Columns["ParentID"], true);
            dr.Nested = true;
            ds.Relations.Add(dr);

            xmlDataSource.Data = ds.GetXml();
        }
        /// <summary>
        /// Only checked leaf nodes are deleted; checked nodes that still have children are skipped.
        /// x counts deletions, so when nothing qualifies the "error-d" message replaces the earlier
        /// empty view.
        /// </summary>
        protected void ImageBtn_DelSelected_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                SetView("empty");
                int x = 0;
                foreach (TreeNode node in TreeView1.CheckedNodes)
                {
                    if (node.Checked)
                    {
                        if (node.ChildNodes.Count == 0)
                        {
                            // The menu id is recovered by stripping the fixed URL prefix from
                            // NavigateUrl. For example, "../?current=cmspages&Sel=12" yields "12".
                            PageClass.DelByMenuID(node.NavigateUrl.Replace("../?current=cmspages&Sel=", ""), Convert.ToInt32(CurrentLangAdmin));
                            SetView("finalaction");
                            x++;
                        }
                    }
                }
                // The tree is rebuilt after deleting so that removed pages disappear from it.
                FillData();
                if (x == 0)
                {
                    SetView("error-d");
                }
            }
            catch
            {
                SetView("error");
            }
        }
        /// <summary>
        /// Maps a keyword to a form reset or a message plus view index. An unrecognised keyword
        /// changes nothing, and any exception inside is swallowed.
        /// </summary>
        private void SetView(string Func)
        {

            try
            {
                if (Func == "empty")
                {
                    formCleaner();
                    MultiView1.ActiveViewIndex = 1;
                }
                else if (Func == "new")
                {
                    formCleaner();
                    FillData();
                    HiddenField_Mode.Value = "new";
                    MultiView1.ActiveViewIndex = 1;
                }
                else if (Func == "finalaction")
                {
                    ShowMessage("عملیات مورد نظر با موفقیت انجام گردید", MessageType.FinalAction);
                    MultiView1.ActiveViewIndex = 0;
                }
                else if (Func == "error")
                {
                    ShowMessage("خطا در انجام عملیات مورد نظر", MessageType.FinalAction);
                    MultiView1.ActiveViewIndex = 0;
                }
                else if (Func == "error-p")
                {
                    ShowMessage("سرشاخه انتخاب شده نا معتبر میباشد", MessageType.Error);
                    MultiView1.ActiveViewIndex = 0;
                }
                else if (Func == "error-d")
                {
                    ShowMessage("سرشاخه ای انتخاب نشده و یا دارای زیر شاخه میباشد", MessageType.Error);
                    MultiView1.ActiveViewIndex = 0;
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Clearing hf_EditID is what makes the next btn_submit_Click insert new fields instead of
        /// updating one.
        /// </summary>
        private void formCleaner()
        {
            drp_Validator.SelectedIndex = 0;
            hf_EditID.Value = string.Empty;
            txbSpeciality.Text = txb_tooltip.Text = txb_url.Text = string.Empty;
            MultiView1.ActiveViewIndex = 0;
        }
        int type;
        /// <summary>
        /// Parses the selected field type and also stores it in the shared type field, which
        /// setvaluedetails writes as well.
        /// </summary>
        private int get_type()
        {
            type = Convert.ToInt32(drp_type.SelectedValue);
            return type;
        }
        #region Properties
        /// <summary>
        /// Binds the property grids of the selected page
        /// </summary>
        /// <param name="type">
        /// clear: empties the property grid
        /// view4, view6: fills the value list, the value grid and the page's fields
        /// any other value: reloads the properties of the selected page
        /// </param>
        protected void gridbind(string type)
        {
            if (type == "clear")
            {
                GridView1.DataSource = null;
                GridView1.DataBind();
            }
            else
            {
                if (type == "view4" || type == "view6")
                {

                    // Lbl_HiddenCode holds the field id stored by setvaluedetails. The values are
                    // queried once for the dropdown and again for the editable grid.
                    drp_sample.DataSource = propertyClass.Get_ValueByGroupID(Convert.ToInt32(Lbl_HiddenCode.Text));
                    drp_sample.DataTextField = "Value";
                    drp_sample.DataBind();
                
                    GridView3.DataSource = propertyClass.Get_ValueByGroupID(Convert.ToInt32(Lbl_HiddenCode.Text));
                    GridView3.DataBind();
                    // txb_Tree_Guid holds the value of the tree node checked last.
                    BulletedList1.DataSource = propertyClass.Select_BulletedList(Convert.ToInt32(txb_Tree_Guid.Text));
                    BulletedList1.DataTextField = "Special";
                    BulletedList1.DataBind();
                    lbl_view6Group.Text = lbl_view6Group0.Text = txb_Tree.Text;
                    lbl_View6Specialty.Text = StrSpecial;
                }
                else
                {
                    // Refreshes the page's hidden mode and id from the stored menu id before the
                    // field list is reloaded.
                    SetEdit(HiddenField_MenuID.Value);
                    PropTable = propertyClass.Select_TProperties(Convert.ToInt32(txb_Tree_Guid.Text), Convert.ToInt32(CurrentLangAdmin));
                    GridView1.DataSource = PropTable;
                    GridView1.DataBind();

                    // A second query is made and its columns, not its rows, are counted. A table
                    // with columns but no rows therefore still selects index 0. Index 2 and the
                    // warning appear only when the result has no columns.
                    int count = propertyClass.Select_TProperties(Convert.ToInt32(txb_Tree_Guid.Text), Convert.ToInt32(CurrentLangAdmin)).Columns.Count;
                    if (count > 0)
                        MultiView1.ActiveViewIndex = 0;
                    else
                    {
                        MultiView1.ActiveViewIndex = 2;
                        ShowMessage("هیچ موردی یافت نشد", MessageType.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the field's values first and then the field itself, using the grid's first data
        /// key. "fill" is not a named case in gridbind, so it takes the reload branch.
        /// </summary>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                int ID = Convert.ToInt32(GridView1.DataKeys[e.RowIndex].Values[0]);
                propertyClass.Delete_ValueByGroupID(ID);
                propertyClass.Delete_TProperties(ID);
                gridbind("fill");
                ShowMessage("اطلاعات با موفقیت حذف شد", MessageType.FinalAction);
            }
            catch (Exception err)
            {
                ShowMessage(err.Message, MessageType.Error);
            }
        }
        /// <summary>
        /// The delete button is shown only on rows whose type label reads "1". Rows of every other
        /// type have it hidden.
        /// </summary>
        protected void GridView1_DataBound(object sender, EventArgs e)
        {
            Label lbl_TType;
            ImageButton Img_Del;
            foreach (GridViewRow row in GridView1.Rows)
            {
                 lbl_TType = (Label)row.FindControl("lbl_TType");
                Img_Del = (ImageButton)row.FindControl("Img_Del");
                if (lbl_TType.Text == "1")
                {
                    Img_Del.Visible = true;
                }
                else
                    Img_Del.Visible = false;
            }
        }
        protected void setdetail(object sender, CommandEventArgs e)
        {
            setvaluedetails(e.CommandArgument.ToString(), "new");
        }
        /// <summary>
        /// Loads field p into the form. Type 1 shows the sample value dropdown, and any other type
        /// shows Label1 instead. The field's GroupID is written to txb_Tree_Guid, so later gridbind
        /// calls read this field's page rather than the node checked last.
        /// </summary>
        private void setvaluedetails(string p,string mode)
        { 
            DataTable dt = new DataTable();
            Lbl_HiddenCode.Text = Convert.ToString(p);
            dt = propertyClass.Select_TPropertiesID(Convert.ToInt32(Lbl_HiddenCode.Text));

            try
            {
                type = Convert.ToInt32(dt.Rows[0]["Type"]);
                if (type == 1)
                {
                    drp_sample.Visible = true;
                    Label1.Visible = false;
                }
                else
                {
                    Label1.Visible = true;
                    drp_sample.Visible = false;
                }
            }
            catch
            {

            }
            StrSpecial = txbSpeciality.Text = dt.Rows[0]["Special"].ToString();
            drp_type.SelectedIndex = -1;
            // Clears the current selection before selecting the item whose value equals the stored
            // type, so only one item ends up selected.
            drp_type.Items.FindByValue(dt.Rows[0]["Type"].ToString()).Selected = true;
            txb_tooltip.Text = dt.Rows[0]["SpecialTooltip"].ToString();
            txb_url.Text = dt.Rows[0]["SpecialDetailLink"].ToString();
            txb_Tree.Text = dt.Rows[0]["GroupName"].ToString();
            lbl_View6Specialty.Text = dt.Rows[0]["Special"].ToString();
            txb_Tree_Guid.Text = dt.Rows[0]["GroupID"].ToString();
            drp_Validator.SelectedIndex = -1;
            // The Validator column is read as a boolean string: true selects the second item and
            // false the first. btn_submit_Click reads these items as "1" or another value.
            if (Convert.ToBoolean(dt.Rows[0]["Validator"].ToString())) drp_Validator.SelectedIndex = 1; else drp_Validator.SelectedIndex = 0;

            // In "edit" mode the id goes into hf_EditID so the next submit updates this field. Any
            // other mode opens the value editor and binds it through gridbind("view4"), which
            // shows StrSpecial set just above.
            if (mode == "edit")
            {
                hf_EditID.Value = p;
                MultiView1.ActiveViewIndex = 2;
            }
            else
            {
                MultiView1.SetActiveView(View6);
                txb_subSpecial.Text = "";
                gridbind("view4");                            
            }          
        }
      
        /// <summary>
        /// Processes each checked node in turn. When hf_EditID is empty or zero, one field is
        /// inserted per node, using the node text as the page name and the node value as its id.
        /// When hf_EditID holds an id, each checked node updates that same record. The first cell
        /// of each returned row is appended to lblSpecialID, for example "14,15,". A node that
        /// fails shows its error and the loop continues, so count holds only the successes.
        /// </summary>
        protected void btn_submit_Click(object sender, System.EventArgs e)
        {
            string id = "";
            try
            {
                int count = 0;
                TreeNodeCollection nodesCollection = TreeView1.CheckedNodes;
                string GroupNameTextBox = "";
                lblSpecialID.Text = "";
                foreach (TreeNode node in nodesCollection)
                {
                    try
                    {
                        DataTable dtd = new DataTable();
                        int params_type = Convert.ToInt32(MenuClass.GetTypeByID(Convert.ToInt32(node.Value)).Rows[0][0]);
                        int editID = 0;
                        if (hf_EditID.Value != string.Empty) editID = Convert.ToInt32(hf_EditID.Value);
                        if (editID == 0) dtd = propertyClass.Insert_GroupTProperties(txbSpeciality.Text, node.Text, Convert.ToInt32(node.Value), Convert.ToInt32(CurrentLangAdmin), get_type(), txb_tooltip.Text, txb_url.Text, drp_Validator.SelectedValue == "1");
                        else dtd = propertyClass.Update_TProperties(editID, txbSpeciality.Text, get_type(), drp_Validator.SelectedValue == "1", txb_tooltip.Text, txb_url.Text);

                        id = dtd.Rows[0][0].ToString();
                        gridbind("clear");
                        GroupNameTextBox = GroupNameTextBox + node.Text + " , ";
                        lblSpecialID.Text = lblSpecialID.Text + id + ",";
                        count++;
                    }
                    catch (Exception ex)
                    {
                        ShowMessage(ex.Message, MessageType.Error);
                    }
                }
                if (count > 0)
                {
                    ShowMessage("فیلد " + txbSpeciality.Text + " با موفقیت به صفحه " + GroupNameTextBox + " اضافه شد",
                        MessageType.FinalAction);
                    lblHiddenType.Text = drp_type.SelectedValue;
                    // Type "1" fields get their own screen next, shown by View3.
                    if (drp_type.SelectedValue == "1") MultiView1.SetActiveView(View3);
                }
                else
                {
                    ShowMessage("هیچ فیلدی ثبت نگردید", MessageType.Warning);
                }
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }

        protected void btn_addAnsw_Click(object sender, EventArgs e)
        {
            MultiView1.SetActiveView(View6);
            gridbind("view4");
        }
        /// <summary>
        /// Adds a value to the field in Lbl_HiddenCode. setvaluedetails then reloads the field and
        /// rebinds the value lists, so the new value appears.
        /// </summary>
        protected void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                propertyClass.Insert_Value(Convert.ToInt32(Lbl_HiddenCode.Text), txb_subSpecial.Text);
                setvaluedetails(Lbl_HiddenCode.Text, "new");
                ShowMessage("مقدار " + txb_subSpecial.Text + " با موفقیت به فیلد " + txbSpeciality.Text + " در صفحه " + txb_Tree.Text + " اضافه شد",
                        MessageType.FinalAction);
                txb_subSpecial.Text = string.Empty;

                ShowMessage("اطلاعات ثبت شد", MessageType.FinalAction);
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }

        /// <summary>
        /// lbl_group was filled with the checked node's text in TreeView1_TreeNodeCheckChanged.
        /// </summary>
        protected void btn_editAns_Click(object sender, EventArgs e)
        {
            MultiView1.SetActiveView(View6);
            lbl_view6Group.Text = lbl_group.Text;
            gridbind("view6");
        }

        protected void btn_AddAnswers_Click(object sender, EventArgs e)
        {
            MultiView1.SetActiveView(View6);
            txb_subSpecial.Text = "";
            gridbind("view4");

        }

        protected void btn_SelectGroup_Click(object sender, EventArgs e)
        {
            MultiView1.ActiveViewIndex = 1;
            FillData();
        }
        /// <summary>
        /// Unlike btn_add_Click, this rebinds the lists with gridbind only and does not reload the
        /// field from the database.
        /// </summary>
        protected void btnValueForGroups_Click(object sender, EventArgs e)
        {
            try
            {
                propertyClass.Insert_Value(Convert.ToInt32(Lbl_HiddenCode.Text), txb_subSpecial.Text);
                gridbind("view4");
                ShowMessage("مقدار " + txb_subSpecial.Text + " با موفقیت به فیلد " + txbSpeciality.Text + " در صفحه " + txb_Tree.Text + " اضافه شد",
                    MessageType.FinalAction);
                txb_subSpecial.Text = "";

            }
            catch
            {
                ShowMessage("اشکال در ثبت مقدار", MessageType.Error);
            }
        }
        /// <summary>
        /// lbl_Path is set only when a tree node changes its check state, so an empty path means no
        /// page has been chosen. gridbind("a") runs after index 3 is set and then sets index 0 or 2
        /// itself, so that later choice is what is displayed.
        /// </summary>
        protected void btn_SelectProperty_Click(object sender, EventArgs e)
        {
            if (lbl_Path.Text != string.Empty)
            {
                MultiView1.ActiveViewIndex = 3;
                lbl_view6Group1.Text = txb_Tree.Text;
                gridbind("a");
                txbSpeciality.Text = "";
                drp_type.SelectedIndex = 0;
                txb_tooltip.Text = "";
                txb_url.Text = "";
            }
            else
            {
                ShowMessage("ابتدا صفحه مورد نظر را انتخاب نمائید", MessageType.Warning);
                MultiView1.SetActiveView(View2);
            }
        }
        /// <summary>
        /// Collects the checked node texts as "A , B , " for display before the new-field form is
        /// shown.
        /// </summary>
        protected void btn_NewProperty_Click(object sender, EventArgs e)
        {
            formCleaner();
            int count = 0;
            TreeNodeCollection checkedNodes = TreeView1.CheckedNodes;
            lblGroupsName.Text = "";
            if (checkedNodes.Count > 0)
            {
                foreach (TreeNode checkedNode in checkedNodes)
                {
                    try
                    {
                        lblGroupsName.Text = lblGroupsName.Text + checkedNode.Text + " , ";
                        count++;
                    }
                    catch
                    {
                    }
                }
                MultiView1.ActiveViewIndex = 2;
                txbSpeciality.Text = "";
            }
            else
            {
                ShowMessage("ابتدا صفحه مورد نظر را انتخاب نمائید", MessageType.Warning);
                MultiView1.ActiveViewIndex = 1;
            }
        }
        /// <summary>
        /// Writes the textbox text of every row in GridView3 back to its value id, whether or not
        /// the text was edited. The field is then reloaded to rebind the lists.
        /// </summary>
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {

            try
            {
                foreach (GridViewRow row in GridView3.Rows)
                {
                    String value = ((TextBox)row.Cells[0].FindControl("TextBoxValue")).Text;
                    int VID = Convert.ToInt32(((Label)row.Cells[0].FindControl("LabelID")).Text);
                    propertyClass.Update_Value(value, VID);
                }
                ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);
                setvaluedetails(Lbl_HiddenCode.Text, "new");
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }

        protected void lb_DelValue_Command(object sender, CommandEventArgs e)
        {
            try
            {
                propertyClass.Delete_ValueByID(Convert.ToInt32(e.CommandArgument));
                setvaluedetails(Lbl_HiddenCode.Text, "new");
                ShowMessage("اطلاعات حذف شد", MessageType.FinalAction);
            }
            catch
            {
                ShowMessage("اشکال پاک کردن فیلد", MessageType.Error);
            }
        }

        /// <summary>
        /// This event fires on unchecking as well as checking, so the last node whose state changed
        /// becomes the current page. The three controls are cleared first, so nothing from the
        /// previous node remains.
        /// </summary>
        protected void TreeView1_TreeNodeCheckChanged(object sender, TreeNodeEventArgs e)
        {
            lbl_Path.Text = txb_Tree_Guid.Text = txb_Tree.Text = string.Empty;

            txb_Tree.Text = lbl_group.Text = e.Node.Text;
            txb_Tree_Guid.Text = e.Node.Value;
            lbl_Path.Text = e.Node.ValuePath;
            SetEdit(e.Node.Value);


        }


        /// <summary>
        /// Replaces a bound "True" with one localized label and any other text with the other.
        /// </summary>
        protected void lbl_Validator_DataBinding(object sender, EventArgs e)
        {
            if ((sender as Label).Text == "True")
                (sender as Label).Text = "بلی";
            else
                (sender as Label).Text = "خیر";
        }

        #endregion Properties

        /// <summary>
        /// Opens the field in edit mode, so that btn_submit_Click updates it instead of inserting.
        /// </summary>
        protected void btn_EditField_Command(object sender, CommandEventArgs e)
        {
            setvaluedetails(e.CommandArgument.ToString(), "edit");
        }
    }
}
