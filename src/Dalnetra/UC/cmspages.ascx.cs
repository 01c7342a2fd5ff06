using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using RAD.BaseClass;
using System.Data.SqlClient;
using MySqlConnector;

namespace RAD.Dalnetra.UC
{
    public partial class cmspages : UnSecureForm
    {

        #region Variables...

        TMenu MenuClass = new TMenu();
        TCatg CatgClass = new TCatg();
        TPage PageClass = new TPage();

        /// <summary>
        /// Read when the control is constructed. If the named connection string is missing, the
        /// indexer returns null and construction throws.
        /// </summary>
        string StrConn = System.Configuration.ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            #region Firfox bug corrector code

            // RadEditor's private fields are set by reflection so the editor treats this browser
            // as supported. The field names must match the RadEditor build in use. Otherwise
            // GetField returns null and SetValue throws. This runs outside the try below.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                System.Reflection.FieldInfo info = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                info.SetValue(RadEditor1, true);


                System.Reflection.FieldInfo infoBrowserSupport = typeof(RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                infoBrowserSupport.SetValue(RadEditor1, true);
            }
            #endregion
            try
            {
                #region Korayi Ranga Da Bai Jabejaii Panel Bandii l Shoarr
                // Language id "1" uses the right-to-left editor skin.
                if (CurrentLangAdmin == "1")
                {
                    RadEditor1.Skin = "defaultrtl";
                }
                #endregion

                // The tree and grid are bound before SetEdit/SetView. This lets those calls choose
                // the final view, and lets SetPermissionEdit act on the freshly filled permission
                // list.
                if (!IsPostBack)
                {
                    #region Revert To Default State ( Clear )
                    FillData();
                    bindMenuGrid();

                    #region Edit Mode (current=cmspages&Sel=...)
                    if (Request.QueryString["Sel"] != null)
                        SetEdit();
                    #endregion
                    #region Normal Mode
                    else
                        SetView("empty");
                    #endregion
                    #endregion
                }
            }
            catch
            {
            }
        }

        private void bindMenuGrid()
        {
            MySqlConnection con = new MySqlConnection(StrConn);

            try
            {
                System.Data.DataTable MyTable = new DataTable();

                MyTable = MenuClass.GetAllItemsForAdminGridByType(Convert.ToInt32(CurrentLangAdmin), 100, 108, 108, 108);

                gvEmployeeDetails.DataSource = MyTable;
                gvEmployeeDetails.DataBind();
                // View 3 shows the menu grid. Callers that want another view must set it after
                // this call.
                MultiView1.ActiveViewIndex = 3;

            }
            catch (Exception)
            {
                con.Close();
            }
        }

        /// <summary>
        /// Each grid level's RowDataBound binds the children of its row's menu id into the next
        /// nested grid. The chain runs gvEmployeeDetails, gv_Child, gv_Child02, gv_Child03,
        /// gv_Child04, gv_NestedChild, so the nesting depth is fixed by these handlers. A missing
        /// label or a non-numeric id is swallowed, and that row's child grid stays unbound.
        /// </summary>
        protected void gvEmployeeDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {


            MySqlConnection con = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblEmpID = (Label)e.Row.FindControl("lblEmpID");
                    GridView gv_Child = (GridView)e.Row.FindControl("gv_Child");
                    string empid = lblEmpID.Text;
                    DataSet ds = new DataSet();


                    ds = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(empid));

                    gv_Child.DataSource = ds;
                    gv_Child.DataBind();
                }
            }
            catch (Exception)
            {
                con.Close();

            }


        }

        protected void gv_Child_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {


            MySqlConnection con = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblEmpID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child = (GridView)e.Row.FindControl("gv_Child02");
                    string empid = lblEmpID.Text;
                    DataSet ds = new DataSet();
                    ds = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(empid));

                    gv_Child.DataSource = ds;
                    gv_Child.DataBind();
                }
            }
            catch (Exception)
            {
                con.Close();

            }


        }

        protected void gv_Child02_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {


            MySqlConnection con = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblEmpID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child = (GridView)e.Row.FindControl("gv_Child03");
                    string empid = lblEmpID.Text;
                    DataSet ds = new DataSet();
                    ds = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(empid));

                    gv_Child.DataSource = ds;
                    gv_Child.DataBind();
                }
            }
            catch (Exception)
            {
                con.Close();

            }
        }

        protected void gv_Child03_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {


            MySqlConnection con = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblEmpID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child = (GridView)e.Row.FindControl("gv_Child04");
                    string empid = lblEmpID.Text;
                    DataSet ds = new DataSet();
                    ds = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(empid));

                    gv_Child.DataSource = ds;
                    gv_Child.DataBind();
                }
            }
            catch (Exception)
            {
                con.Close();

            }
        }

        protected void gv_Child04_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {


            MySqlConnection con = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblEmpID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child = (GridView)e.Row.FindControl("gv_NestedChild");
                    string empid = lblEmpID.Text;
                    DataSet ds = new DataSet();
                    ds = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(empid));

                    gv_Child.DataSource = ds;
                    gv_Child.DataBind();
                }
            }
            catch (Exception)
            {
                con.Close();

            }
        }

        /// <summary>
        /// Each nesting level gets its own row class, from "row" to "row6", so the levels can be
        /// styled apart.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        protected void GridView2_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row2";
        }

        protected void GridView3_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row3";
        }

        protected void GridView4_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row4";
        }

        protected void GridView5_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row5";
        }

        protected void GridView6_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row6";
        }

        /// <summary>
        /// CommandArgument carries the menu id. After the delete, the tree and grid are rebuilt.
        /// Errors are swallowed without a message.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                PageClass.DelByMenuID(e.CommandArgument.ToString(), Convert.ToInt32(CurrentLangAdmin));
                FillData();
                bindMenuGrid();
                ShowMessage("حذف اطلاعات با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
            }
            catch
            { }

        }

        /// <summary>
        /// A missing or non-numeric Sel, or a menu id with no menu row, throws inside the try and
        /// shows the "error" view. A menu without page content opens the form in create mode for
        /// that id.
        /// </summary>
        private void SetEdit()
        {
            try
            {
                #region Store Current Post ID When User Push "Edit Button" But "Skipping" Overwrite..
                int CurrPostID = Convert.ToInt32(Request.QueryString["Sel"]);
                #endregion

                System.Data.DataTable Dt = PageClass.SelByMenuID(CurrPostID.ToString(), Convert.ToInt32(CurrentLangAdmin));

                System.Data.DataTable SelectedPageNameTable = MenuClass.GetMenuByID(Convert.ToInt32(CurrentLangAdmin), CurrPostID);

                // Rows[0] requires the menu to exist. The page name is shown in both edit and
                // create mode.
                lbl_PageName.Text = SelectedPageNameTable.Rows[0]["Text"].ToString();

                #region Data Loader ( Edit Mode )
                if (Dt.Rows.Count > 0)
                {
                    #region Binding Data ( Page Edit )
                    Txb_Title.Text = Dt.Rows[0]["Title"].ToString();
                    Txb_Name.Text = Dt.Rows[0]["PName"].ToString();
                    RadEditor1.Html = Dt.Rows[0]["Body"].ToString();
                    Txb_Desc.Text = Dt.Rows[0]["Description"].ToString();
                    Txb_Keyword.Text = Dt.Rows[0]["Keyword"].ToString();
                    SetPermissionEdit(Dt.Rows[0]["Permission"].ToString());
                    #endregion

                    #region Hidden Fields ( Edit Mode )
                    HiddenField_Mode.Value = "edit";
                    HiddenField_ID.Value = Dt.Rows[0]["Id"].ToString();
                    HiddenField_MenuID.Value = Dt.Rows[0]["MenuID"].ToString();
                    #endregion

                    #region Page Loader ( Active View = 1 | Register page )
                    MultiView1.ActiveViewIndex = 1;
                    #endregion
                }
                #endregion

                #region Data Loader ( Create Mode )
                else
                {
                    #region Hidden Fields ( Create Mode )
                    HiddenField_MenuID.Value = CurrPostID.ToString();
                    #endregion

                    SetView("new");
                }

                #endregion
            }
            catch
            {
                SetView("error");
            }

        }

        /// <summary>
        /// The stored permission text is a comma-wrapped list such as ",-100,5,7,". Searching for
        /// ",5," keeps "5" from matching inside "15" or "-100". The format must stay in step with
        /// GetPermission.
        /// </summary>
        private void SetPermissionEdit(string Path)
        {
            foreach (ListItem Item in ChList_Permission.Items)
            {
                if (Path.Contains("," + Item.Value + ","))
                    Item.Selected = true;
                else
                    Item.Selected = false;
            }
        }

        /// <summary>
        /// The permission list always starts with the non-member item "-100", followed by one item
        /// per category. Every item starts selected, so a new page grants all of them until
        /// SetPermissionEdit narrows the list. Rebuilding the list wipes earlier selections.
        /// </summary>
        private void FillData()
        {
            #region fill Permissions...
            try
            {
                System.Data.DataTable Dt = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 103);

                ChList_Permission.Items.Clear();
                ChList_Permission.Items.Insert(0, "افراد غیر عضو");
                ChList_Permission.Items[0].Value = "-100";
                ChList_Permission.Items[0].Selected = true;

                #region Normal Mode...

                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    ChList_Permission.Items.Insert(i + 1, Dt.Rows[i]["CategoryName"].ToString());
                    ChList_Permission.Items[i + 1].Value = Dt.Rows[i]["Id"].ToString();
                    ChList_Permission.Items[i + 1].Selected = true;
                }

                #endregion


            }
            catch
            {

            }
            #endregion

            #region show Menu's in xml structure...
            // This part is outside the try, so a failing menu query or relation reaches the
            // caller. The relation has the same rules as in the other control: unique MenuID, and
            // each ParentID must match a MenuID.
            System.Data.DataSet DsMenu = new System.Data.DataSet();

            DsMenu = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin));

            DsMenu.DataSetName = "Menus";
            DsMenu.Tables[0].TableName = "Menu";

            System.Data.DataRelation DataRelat = new DataRelation("ParentChild", DsMenu.Tables["Menu"].Columns["MenuID"], DsMenu.Tables["Menu"].Columns["ParentID"], true);
            DataRelat.Nested = true;
            DsMenu.Relations.Add(DataRelat);

            xmlDataSource.Data = DsMenu.GetXml();
            #endregion
        }

        protected void ImageBtn_DelSelected_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                SetView("empty");

                int DelCounter = 0;
                foreach (TreeNode TreeItem in TreeView1.CheckedNodes)
                {
                    if (TreeItem.Checked)
                    {
                        #region Delete Single Node
                        if (TreeItem.ChildNodes.Count == 0)
                        {
                            // The menu id is what remains after this exact prefix is removed, e.g.
                            // "../default.aspx?current=cmspages&Sel=42" gives "42".
                            PageClass.DelByMenuID(TreeItem.NavigateUrl.Replace("../default.aspx?current=cmspages&Sel=", ""), Convert.ToInt32(CurrentLangAdmin));
                            SetView("finalaction");
                            DelCounter += 1;
                        }
                        #endregion
                    }
                }

                FillData();

                if (DelCounter == 0)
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
        /// "empty" resets the message label and image and returns to the grid view. Unknown
        /// keywords do nothing, and exceptions are swallowed.
        /// </summary>
        private void SetView(string Func)
        {
            try
            {
                #region Statement
                if (Func == "empty")
                {
                    lbl_msg.Text = "";
                    Img_Msg.ImageUrl = "../../images/msg3.png";
                    MultiView1.ActiveViewIndex = 3;
                }
                else if (Func == "new")
                {
                    formCleaner();
                    FillData();

                    #region Hidden Fields ( Create Mode )
                    HiddenField_Mode.Value = "new";
                    #endregion Hidden Fields ( Create Mode )

                    #region Page Loader ( Active View = 1 | Register page )
                    MultiView1.ActiveViewIndex = 1;
                    #endregion
                }
                else if (Func == "finalaction")
                {
                    ShowMessage("عملیات مورد نظر با موفقیت انجام گردید", BaseClass.MessageType.FinalAction);
                    MultiView1.ActiveViewIndex = 3;
                }
                else if (Func == "error")
                {
                    ShowMessage("خطا در انجام عملیات مورد نظر", BaseClass.MessageType.FinalAction);
                    MultiView1.ActiveViewIndex = 0;
                }
                else if (Func == "error-p")
                {
                    ShowMessage("سرشاخه انتخاب شده نا معتبر میباشد", BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 0;
                }
                else if (Func == "error-d")
                {
                    ShowMessage("سرشاخه ای انتخاب نشده و یا دارای زیر شاخه میباشد", BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 0;
                }


                #endregion
            }
            catch
            {
            }
        }

        private void formCleaner()
        {
            #region Cleaning Data By setting Empty String
            RadEditor1.Html = Txb_Title.Text = Txb_Name.Text = Txb_Keyword.Text = Txb_Desc.Text = "";
            #endregion
        }

        /// <summary>
        /// The hidden mode decides what is saved. "new" passes -1 in place of the stored Id, "edit"
        /// passes the Id kept by SetEdit, and any other value saves nothing but still refreshes the
        /// tree and grid.
        /// </summary>
        protected void Btn_InsertMenu_Click(object sender, EventArgs e)
        {
            try
            {
                #region Create Section ( Page Register )
                if (HiddenField_Mode.Value == "new")
                {
                    string Permission = GetPermission();

                    PageClass.InsertUpdate(HiddenField_MenuID.Value, Convert.ToInt32(CurrentLangAdmin), "1",
                      Txb_Title.Text, Txb_Name.Text, (RadEditor1.Html), Txb_Desc.Text,
                      Txb_Keyword.Text, Permission, 100, -1);

                    SetView("finalaction");
                }
                #endregion

                #region Edit Section ( Page Update )
                else if (HiddenField_Mode.Value == "edit")
                {
                    PageClass.InsertUpdate(HiddenField_MenuID.Value, Convert.ToInt32(CurrentLangAdmin), "1",
                    Txb_Title.Text, Txb_Name.Text, (RadEditor1.Html), Txb_Desc.Text,
                    Txb_Keyword.Text, GetPermission(), 100, Convert.ToInt32(HiddenField_ID.Value));

                    SetView("finalaction");
                }
                #endregion
                // Rebuilding the permission list resets every item to selected, so the form must
                // not be saved again from this state without reloading.
                FillData();
                bindMenuGrid();
            }
            catch
            {
                SetView("error");
            }
        }

        /// <summary>
        /// Builds the comma-wrapped list that SetPermissionEdit reads. Selecting -100 and 5 gives
        /// ",-100,5,", and selecting nothing gives an empty string.
        /// </summary>
        private string GetPermission()
        {
            try
            {
                string Result = "";
                int Counter = 0;
                foreach (System.Web.UI.WebControls.ListItem Item in ChList_Permission.Items)
                {
                    if (Item.Selected)
                    {
                        Result += "," + Item.Value;
                        Counter++;
                    }
                }
                if (Counter > 0)
                    Result += ",";
                return Result;
            }
            catch
            {
                return "";
            }
        }

        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            MultiView1.ActiveViewIndex = 3;
        }




    }
}
