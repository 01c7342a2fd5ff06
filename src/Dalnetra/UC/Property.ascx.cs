/*
 * Builds the admin screen for defining product-group properties and their allowed values. FillData
 * turns the menu rows into a nested XML tree. Checked tree nodes become the target groups for new
 * properties, inserted through propertyClass. gridbind then shows either a group's properties in
 * GridView1 or one property's values in GridView3, drp_sample and BulletedList1. State that must
 * survive a postback is kept in controls: Lbl_HiddenCode holds the current property id,
 * txb_Tree_Guid the group id, and lbl_Path the selected node path. The instance fields are rebuilt
 * on every request.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using MySqlConnector;

namespace RAD.Dalnetra.UC
{
    public partial class Property : RAD.BaseClass.UnSecureForm
    {
        Product ProdClass = new Product();

        /// <summary>
        /// Data-access object behind the grid binding and the insert, update and delete handlers
        /// for properties and their values.
        /// </summary>
        TProperties propertyClass = new TProperties();
        /// <summary>
        /// Set by setvaluedetails and copied to lbl_View6Specialty by gridbind. As an instance
        /// field it lasts only for one request, so it is non-empty only when both run in the same
        /// postback.
        /// </summary>
        string StrSpecial = "";

        /// <summary>
        /// Written by get_type and setvaluedetails. Inside gridbind it is hidden by that method's
        /// string parameter of the same name.
        /// </summary>
        int type;

        /// <summary>
        /// Holds the last Select_TProperties result for the current request only.
        /// </summary>
        DataTable PropTable;


        /// <summary>
        /// Supplies the flat menu rows that FillData nests into the group tree.
        /// </summary>
        TMenu MenuClass = new TMenu();

        /// <summary>
        /// The tree is built only on the first load. On postbacks the TreeView keeps its nodes and
        /// check states through view state, so rebuilding it would lose the user's selection.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillData();
                MultiView1.ActiveViewIndex = 1;
                this.drp_type.SelectedIndex = 1;

            }
        }

        private void FillData()
        {
            try
            {
                // Clearing the path label means a rebuild also drops the group selection that
                // ShowGroupProperties checks for.
                this.lbl_Path.Text = string.Empty;
                this.TreeView1.Nodes.Clear();
                DataSet DS = new DataSet();

                DS = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin));
                // These names become the root and row element names in the XML that GetXml
                // produces.
                DS.DataSetName = "Menus";
                DS.Tables[0].TableName = "Menu";

                // Links parent MenuID to child ParentID with constraints turned on. Adding the
                // relation throws if a non-null ParentID has no matching MenuID, and the catch
                // below then hides the screen.
                DataRelation relation = new DataRelation("ParentChild",
               DS.Tables["Menu"].Columns["MenuID"], DS.Tables["Menu"].Columns["ParentID"], true);

                // Nesting makes GetXml write each child row inside its parent's element. For
                // example, a MenuID 12 row with ParentID 5 lands inside the MenuID 5 element,
                // which gives the tree its hierarchy.
                relation.Nested = true;
                DS.Relations.Add(relation);

                this.xmlDataSource.Data = DS.GetXml();
                this.TreeView1.DataBind();

            }
            catch
            {
                // An index of -1 hides every view, so only the error message remains.
                this.MultiView1.ActiveViewIndex = -1;
                ShowMessage("خطا در پردازش اطلاعات", RAD.BaseClass.MessageType.Error);
            }
        }
        /// <summary>
        /// Copies the node whose checkbox changed into the hidden fields, whether it was checked or
        /// unchecked, so they always describe the last node touched. ValuePath joins the values
        /// from root to node, for example "1/5/12" with the default separator.
        /// </summary>
        protected void TreeView1_TreeNodeCheckChanged(object sender, TreeNodeEventArgs e)
        {
            this.lbl_Path.Text = this.txb_Tree.Text = this.txb_Tree_Guid.Text
            = this.lbl_Path.Text = string.Empty;

            this.lbl_group.Text = this.txb_Tree.Text = e.Node.Text;
            this.txb_Tree_Guid.Text = e.Node.Value;
            
            this.lbl_Path.Text = e.Node.ValuePath;

        }

        /// <summary>
        /// Hides all views as well as clearing the name, so any caller that wants a view visible
        /// must set it after this call.
        /// </summary>
        private void formCleaner()
        {
            this.txbSpeciality.Text = string.Empty;
            this.MultiView1.ActiveViewIndex = -1;
        }

        /// <summary>
        /// Throws a FormatException if the selected value is not numeric.
        /// </summary>
        private int get_type()
        {
            type = Convert.ToInt32(this.drp_type.SelectedValue);
            return type;
        }

        /// <summary>
        /// The string picks the mode. "clear" empties GridView1. "view4" and "view6" bind the value
        /// lists of property Lbl_HiddenCode and the property names of group txb_Tree_Guid. Any
        /// other string, such as "a" or "fill", binds the group's properties into GridView1.
        /// </summary>
        protected void gridbind(string type)
        {
            if (type == "clear")
            {
                this.GridView1.DataSource = null;
                this.GridView1.DataBind();
            }
            else
            {
                if (type == "view4" || type == "view6")
                {
                    
                    // Reads the property id from Lbl_HiddenCode, so it must already be set, as
                    // setvaluedetails and btn_submit_Click do.
                    this.drp_sample.DataSource=propertyClass.Get_ValueByGroupID(Convert.ToInt32(Lbl_HiddenCode.Text));
                    this.drp_sample.DataTextField="Value";
                    this.drp_sample.DataBind();

                    this.GridView3.DataSource = propertyClass.Get_ValueByGroupID(Convert.ToInt32(Lbl_HiddenCode.Text));
                    this.GridView3.DataBind();
                    
                    
                    // Lists the Special column of every property in the current group, which gives
                    // the value screen its context.
                    this.BulletedList1.DataSource = propertyClass.Select_BulletedList(Convert.ToInt32(this.txb_Tree_Guid.Text));

                    this.BulletedList1.DataTextField = "Special";
                    this.BulletedList1.DataBind();

                    lbl_view6Group.Text = lbl_view6Group0.Text = this.txb_Tree.Text;
                    lbl_View6Specialty.Text = StrSpecial;


                }

                else
                {

                    PropTable = propertyClass.Select_TProperties(Convert.ToInt32(this.txb_Tree_Guid.Text), Convert.ToInt32(CurrentLangAdmin));

                    this.GridView1.DataSource = PropTable;
                    this.GridView1.DataBind();

                    // The view choice runs a second query and looks at its column count, not its
                    // row count. A result that has columns but no rows still switches to view 0.
                    int count = propertyClass.Select_TProperties(Convert.ToInt32(this.txb_Tree_Guid.Text), Convert.ToInt32(CurrentLangAdmin)).Columns.Count;
                    if (count > 0)
                        this.MultiView1.ActiveViewIndex = 0;
                    else
                    {
                        this.MultiView1.ActiveViewIndex = 2;
                        ShowMessage("هیچ موردی یافت نشد", RAD.BaseClass.MessageType.Warning);
                    }

                }
            }
        }



        /// <summary>
        /// Takes the property id from the row's first data key. Values tied to that id are deleted
        /// before the property row, and then the grid is rebound from the database.
        /// </summary>
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            try
            {   int ID=Convert.ToInt32(GridView1.DataKeys[e.RowIndex].Values[0]);
                propertyClass.Delete_ValueByGroupID(ID);
                propertyClass.Delete_TProperties(ID);

                gridbind("fill");

                ShowMessage("اطلاعات با موفقیت حذف شد", RAD.BaseClass.MessageType.FinalAction);
            }

            catch (Exception ex)
            {
                ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);
            }
        }
        /// <summary>
        /// Delete stays enabled only for rows whose hidden type label reads exactly "1".
        /// </summary>
        protected void GridView1_DataBound(object sender, EventArgs e)
        {
            foreach (GridViewRow GR in this.GridView1.Rows)
            {
                Label Lbl = (Label)GR.FindControl("lbl_TType");
                ImageButton Img_Delete = (ImageButton)GR.FindControl("Img_Del");

                if (Lbl.Text =="1")
                {
                    Img_Delete.Enabled = true;
                }

                else
                    Img_Delete.Enabled = false;

            }
        }
        /// <summary>
        /// The command argument carries the property id, which is passed on as text.
        /// </summary>
        protected void setdetail(object sender, CommandEventArgs e)
        {
            
            setvaluedetails(e.CommandArgument.ToString());
            
        }

        /// <summary>
        /// Reloads one property and refreshes the value screen. The id is stored in Lbl_HiddenCode
        /// first so that the later add, update and delete-value postbacks can reuse it.
        /// </summary>
        private void setvaluedetails(string p)
        {
            DataTable dtvaluedetails = new DataTable();
            this.Lbl_HiddenCode.Text = Convert.ToString(p);
            dtvaluedetails = propertyClass.Select_TPropertiesID(Convert.ToInt32(Lbl_HiddenCode.Text));
            try
            {
                // Type 1 shows the sample drop-down and any other type shows Label1. Errors while
                // reading Type are ignored.
                type = Convert.ToInt32(dtvaluedetails.Rows[0]["Type"]);

                if (type == 1)
                {
                    this.drp_sample.Visible = true;
                    this.Label1.Visible = false;
                }

                else
                {
                    this.Label1.Visible = true;
                    this.drp_sample.Visible = false;

                }
            }
            catch { }

            StrSpecial = this.txbSpeciality.Text = dtvaluedetails.Rows[0]["Special"].ToString() ;

            this.drp_type.SelectedIndex = 0;

            // Assigning SelectedValue throws if the stored text matches no list item.
            this.Drp_ShowInTable.SelectedValue = dtvaluedetails.Rows[0]["SpecialTooltip"].ToString();
            this.Drp_ShowInSearch.SelectedValue = dtvaluedetails.Rows[0]["SpecialDetailLink"].ToString() ;

            this.txb_Tree.Text = dtvaluedetails.Rows[0]["GroupName"].ToString();
            lbl_View6Specialty.Text = dtvaluedetails.Rows[0]["Special"].ToString();
            // Restores the property's own group so that the BulletedList in gridbind lists that
            // group's properties.
            this.txb_Tree_Guid.Text = dtvaluedetails.Rows[0]["GroupID"].ToString();
            this.MultiView1.SetActiveView(View6);
            this.txb_subSpecial.Text = "";

            // Must run last, because gridbind reads the Lbl_HiddenCode and txb_Tree_Guid values
            // set above.
            gridbind("view4");
            
        }
        /// <summary>
        /// Inserts one property per checked group. A failing node shows its own error and the loop
        /// moves on. After a success, Lbl_HiddenCode holds only the id from the last insert, so
        /// value entry then targets that group's copy.
        /// </summary>
        protected void btn_submit_Click(object sender, System.EventArgs e)
        {
            string id="";

            try
            {
                int count = 0;

                
                TreeNodeCollection allNodes = TreeView1.CheckedNodes;
                string x = "";
                lblSpecialID.Text = "";
                foreach (TreeNode node in allNodes)
                {
                    try
                    {
                        DataTable dt = new DataTable();


                        dt = propertyClass.Insert_GroupTProperties(this.txbSpeciality.Text, node.Text, Convert.ToInt32(node.Value),Convert.ToInt32(CurrentLangAdmin), get_type(), 
                            Drp_ShowInTable.SelectedValue, Drp_ShowInSearch.SelectedValue);
                        // The first cell of the returned row is the new property id.
                        id = dt.Rows[0][0].ToString();
                        // Builds the group list for the message, for example "A , B , ".
                        // lblSpecialID collects the new ids the same way, for example "12,13,".
                        x = x + node.Text + " , ";
                        lblSpecialID.Text += id+",";
                        count++;
                    }
                    catch (Exception ex)
                    {
                        ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);

                    }

                }

                if (count > 0)
                {
                    ShowMessage("ویژگی " + txbSpeciality.Text + " با موفقیت به گروهای " + x + " اضافه شد"
                        , RAD.BaseClass.MessageType.FinalAction);
                    this.lblHiddenType.Text = drp_type.SelectedValue;
                    this.Lbl_HiddenCode.Text = id;
                    // formCleaner hides every view, so View3 can only be shown after it. Reversing
                    // the two calls would leave the screen blank.
                    formCleaner();
                    if(drp_type.SelectedValue=="1")
                    this.MultiView1.SetActiveView(View3);// ارزشهای فرض
                    // Returning skips the formCleaner call at the end, which only runs when
                    // nothing was inserted or the outer try failed.
                    return;

                    
                    
                }
                else
                { 
                    ShowMessage("هیچ ویژگی ثبت نگردید"
                        , RAD.BaseClass.MessageType.Warning);
                    }




            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
            
            formCleaner();
        }

        protected void btn_addAnsw_Click(object sender, EventArgs e)
        {
            this.MultiView1.SetActiveView(View6);
            gridbind("view4");
            
        }

        /// <summary>
        /// Inserts the value, then has setvaluedetails reload the property and rebind the lists.
        /// </summary>
        protected void btn_add_Click(object sender, EventArgs e)
        {
            try {

                propertyClass.Insert_Value(Convert.ToInt32(this.Lbl_HiddenCode.Text), this.txb_subSpecial.Text);
                setvaluedetails(this.Lbl_HiddenCode.Text);
                ShowMessage("مقدار " + this.txb_subSpecial.Text + " با موفقیت به ویژگی " + this.txbSpeciality.Text + " در گروه " + this.txb_Tree.Text + " اضافه شد"
                    , RAD.BaseClass.MessageType.FinalAction);
                this.txb_subSpecial.Text = string.Empty;
                ShowMessage("اطلاعات ثبت شد", RAD.BaseClass.MessageType.FinalAction);


            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }
             
        }

        protected void btn_editAns_Click(object sender, EventArgs e)
        {
            this.MultiView1.SetActiveView(View6);
            lbl_view6Group.Text = lbl_group.Text;
            gridbind("view6");
        }

        protected void btn_AddAnswers_Click(object sender, EventArgs e)
        {
            this.MultiView1.SetActiveView(View6);
            this.txb_subSpecial.Text = "";
            gridbind("view4");
        }

        /// <summary>
        /// FillData clears lbl_Path, so a group must be checked again before ShowGroupProperties
        /// will proceed.
        /// </summary>
        protected void btn_SelectGroup_Click(object sender, EventArgs e)
        {
            this.MultiView1.ActiveViewIndex = 1;
            FillData();
        }


        /// <summary>
        /// Like btn_add_Click, but it only rebinds the lists and does not reload the property
        /// details. The text box is cleared after the message has read it.
        /// </summary>
        protected void btnValueForGroups_Click(object sender, EventArgs e)
        {

            try
            {
                propertyClass.Insert_Value(Convert.ToInt32(this.Lbl_HiddenCode.Text), this.txb_subSpecial.Text);
                gridbind("view4");
                ShowMessage("مقدار " + this.txb_subSpecial.Text + " با موفقیت به ویژگی " + this.txbSpeciality.Text + " در گروه " + this.txb_Tree.Text + " اضافه شد"
                , RAD.BaseClass.MessageType.FinalAction);
                this.txb_subSpecial.Text = "";
            }
            catch
            {
                ShowMessage("اشکال در ثبت مقدار", RAD.BaseClass.MessageType.Error);
            }

            
        }


        protected void btn_SelectProperty_Click(object sender, EventArgs e)
        {
              ShowGroupProperties(); 
            
        }


        /// <summary>
        /// Needs lbl_Path, which is set only by TreeNodeCheckChanged. gridbind("a") falls into the
        /// GridView1 branch and sets the view to 0 or 2 itself, which overrides the index set just
        /// before it.
        /// </summary>
        private void ShowGroupProperties()
        {
            if (this.lbl_Path.Text != string.Empty)
            {
                this.MultiView1.ActiveViewIndex = 3;
                this.lbl_view6Group1.Text = this.txb_Tree.Text;

                gridbind("a");

                this.txbSpeciality.Text = "";

                this.drp_type.SelectedIndex = 0;
            }
            else
            {
                ShowMessage("ابتدا گروه كالا را انتخاب نمائید", RAD.BaseClass.MessageType.Warning);
                this.MultiView1.SetActiveView(View2);
            }
        }
        /// <summary>
        /// Lists the names of the checked groups in lblGroupsName so the new-property form shows
        /// which groups will receive the property.
        /// </summary>
        protected void btn_NewProperty_Click(object sender, EventArgs e)
        {
            int count = 0;
            TreeNodeCollection allNodes = TreeView1.CheckedNodes;
            lblGroupsName.Text = "";
            if (allNodes.Count > 0)
            {
                foreach (TreeNode node in allNodes)
                {
                    try
                    {

                        lblGroupsName.Text +=  node.Text + " , ";
                        count++;

                    }
                    catch 
                    {
                    }

                }


                this.MultiView1.ActiveViewIndex = 2;
                this.txbSpeciality.Text = "";
            }
            else
            {
                ShowMessage("ابتدا گروه كالا را انتخاب نمائید", RAD.BaseClass.MessageType.Warning);
                this.MultiView1.ActiveViewIndex = 1;
            
            }
                

            
            
        }

        /// <summary>
        /// Writes every GridView3 row back, whether or not it changed. A failure partway through
        /// leaves the earlier rows already updated, and the property is then reloaded.
        /// </summary>
        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                foreach (GridViewRow GR in this.GridView3.Rows)
                {
                    string value = ((TextBox)GR.Cells[0].FindControl("TextBoxValue")).Text;
                    int VID = Convert.ToInt32(((Label)GR.Cells[0].FindControl("LabelID")).Text);

                    propertyClass.Update_Value(value, VID);
                }

                ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                setvaluedetails(Lbl_HiddenCode.Text);
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);
            }


        }

        /// <summary>
        /// The command argument is the id of the value to delete. The property is reloaded
        /// afterwards so the lists no longer show it.
        /// </summary>
        protected void lb_DelValue_Command(object sender, CommandEventArgs e)
        {

            try
            {
                propertyClass.Delete_ValueByID(Convert.ToInt32(e.CommandArgument));
                setvaluedetails(Lbl_HiddenCode.Text);

                ShowMessage("اطلاعات حذف شد"
                  , RAD.BaseClass.MessageType.FinalAction);

            }
            catch
            {
                ShowMessage("اشکال پاک کردن ویژگی"
                  , RAD.BaseClass.MessageType.Error);
            }
        }
        /// <summary>
        /// Saves the edited name, type and priority of every GridView1 row with one parameterized
        /// MySQL update per row. The connection is opened and closed around each command.
        /// </summary>
        protected void ImageBtn_UpdateRow1_Click(object sender, ImageClickEventArgs e)
        {
            string SQLconnection = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection Sqlcon = new MySqlConnection(SQLconnection);
            try
            {



                foreach (GridViewRow GR in this.GridView1.Rows)
                {

                    // Each control is looked up inside its own cell. The name and id come from
                    // cell 3, the type from cell 4 and the priority from cell 5.
                    string propname = ((TextBox)GR.Cells[3].FindControl("txb_Prop")).Text;
                    string proptype = ((DropDownList)GR.Cells[4].FindControl("drp_typeGrid")).SelectedValue;
                    string priority = ((TextBox)GR.Cells[5].FindControl("txb_Priority")).Text;
                    string propid=((Label)GR.Cells[3].FindControl("lbl_T1")).Text;

                    string SQLquery = "update TProperties set special=@special,Type=@type,Priority=@priority where id=@id";
                    MySqlCommand cmd = new MySqlCommand(SQLquery, Sqlcon);
                    cmd.Parameters.AddWithValue("@special", propname);
                    cmd.Parameters.AddWithValue("@type", Convert.ToInt32(proptype));
                    // An empty or non-numeric priority throws here, and the catch below takes
                    // over.
                    cmd.Parameters.AddWithValue("@priority", Convert.ToInt32(priority));
                    cmd.Parameters.AddWithValue("@id", Convert.ToInt32(propid));
                    Sqlcon.Open();
                    cmd.ExecuteNonQuery();
                    Sqlcon.Close();






                    ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                    ShowGroupProperties();
                }
            }
            catch
            {
                // Closes the connection in case an exception left it open. Closing a connection
                // that is already closed does nothing.
                Sqlcon.Close();
                ShowMessage("خطا در انجام عملیات", RAD.BaseClass.MessageType.Error);


            }


        }

    }
}
