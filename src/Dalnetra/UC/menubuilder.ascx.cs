/*
 * Admin screen for a per-language menu tree: it edits menu items, shows them in nested grids and a
 * tree, and rebuilds a static HTML menu file after each change. On first load, FillData fills the
 * parent dropdown, the permission checklist and the XML tree source, and bindMenuGrid binds the
 * top grid. Each nested grid's RowDataBound handler then loads the next level by MenuID. Insert,
 * update and delete go through TMenu and are followed by FillData and SaveMenuFile. SaveMenuFile
 * fills DtMain and calls MenuBuilder, which only ever appends markup to MenuTxT; the finished text
 * is written as UTF-8 to Data/Menu.txt, or to Data/Menu_fa.txt when CurrentLangAdmin is "1".
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using MySqlConnector;

namespace RAD.Dalnetra.UC
{
    public partial class menubuilder : RAD.BaseClass.UnSecureForm
    {
        TMenu MenuClass = new TMenu();
        TCatg CatgClass = new TCatg();
        string StrConn = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
        /// <summary>
        /// Every menu row for the language; SaveMenuFile sets it, and MenuBuilder searches it for
        /// children by ParentID, so it must be filled before MenuBuilder runs.
        /// </summary>
        public DataTable DtMain = new DataTable();
        /// <summary>
        /// Holds the generated menu markup. It starts null and is only appended to, so it holds
        /// everything built since this page instance was created.
        /// </summary>
        public string MenuTxT;
        /// <summary>
        /// Builds nested ul/li markup depth-first. For each row it collects the DtMain rows whose
        /// ParentID equals the row's MenuID. With children, it writes an open li, a ul, recurses,
        /// then closes both; without children it writes a closed li. Example: root A (MenuID 1)
        /// with child B (MenuID 2) in English gives &lt;li&gt;&lt;a href='/en/Url/1'
        /// class='dir'&gt;A&lt;/a&gt;&lt;ul&gt;&lt;li&gt;&lt;a
        /// href='/en/Url/2'&gt;B&lt;/a&gt;&lt;/li&gt;&lt;/ul&gt;&lt;/li&gt;.
        /// </summary>
        public void MenuBuilder(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                DataTable dt2 = DtMain.Clone();

                // MenuID is put into the filter expression as a bare literal, so an empty MenuID
                // makes the expression fail to parse.
                foreach (DataRow drr in DtMain.Select(" ParentID = " + dr["MenuID"].ToString()))
                {
                    dt2.ImportRow(drr);
                }
                if (dt2.Rows.Count != 0)
                {
                    MenuTxT += WriteMenu(dr, true);
                    MenuTxT += "<ul>";
                    MenuBuilder(dt2);
                    MenuTxT += "</ul></li>";
                }
                else
                {
                    MenuTxT += WriteMenu(dr, false);
                }
            }
        }

        /// <summary>
        /// Only the link text is HTML-encoded; the URL is built from MenuID alone. When HasChild is
        /// true the li is left open, so the caller must append the nested ul and the closing
        /// &lt;/li&gt;.
        /// </summary>
        private string WriteMenu(DataRow dr,bool HasChild)
        {
            string url="/en/Url/"+dr["MenuID"].ToString();
            // Language "1" uses the /fa/ prefix; every other language value keeps /en/.
            if (CurrentLangAdmin == "1")
                url="/fa/Url/"+dr["MenuID"].ToString();

            if (HasChild)
            {
                return string.Format("<li><a href='{0}' class='dir'>{1}</a>", url, HttpUtility.HtmlEncode(dr["Text"].ToString()));
            }else
                return string.Format("<li><a href='{0}'>{1}</a></li>", url, HttpUtility.HtmlEncode(dr["Text"].ToString()));
        }

        /// <summary>
        /// Sets Status on every row in dt and, recursively, on all their descendants. All items are
        /// reloaded on each call, and each call filters them by ParentID. Both branches write the
        /// same update; the only difference is whether the method recurses into the children it
        /// found.
        /// </summary>
        public void ChildNodesStatus(DataTable dt, int Status)
        {
            DataTable dt1 = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin)).Tables[0];
            foreach (DataRow dr2 in dt.Rows)
            {
                DataTable dt2 = dt1.Clone();

                foreach (DataRow dr3 in dt1.Select(" ParentID = " + dr2["MenuID"].ToString()))
                {
                    dt2.ImportRow(dr3);
                }
                if (dt2.Rows.Count != 0)
                {
                    MenuClass.ChildNodesStatusUpdate(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(dr2["MenuID"]),Status);
                    ChildNodesStatus(dt2,Status);
                }
                else
                {
                    MenuClass.ChildNodesStatusUpdate(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(dr2["MenuID"]),Status);     
                }

            }

        }


        /// <summary>
        /// Runs only on the first request. FillData must come before SetEdit, because SetEdit
        /// selects values in the parent dropdown and the permission list that FillData creates.
        /// View 3 is the message/empty view and view 1 is the edit form.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillData();
                bindMenuGrid();
                lb_DeletePic.Visible = false;
                MultiView1.ActiveViewIndex = 3;

                // A Sel query value opens that item for editing; without it the empty message view
                // is shown.
                if (Request.QueryString["Sel"] != null)
                    SetEdit();
                else
                {
                    SetView("empty");
                }
            }
        }


        /// <summary>
        /// Binds the top grid from the admin-grid query. If the load fails, the exception is
        /// swallowed and the grid stays unbound.
        /// </summary>
        private void bindMenuGrid()
        {
            MySqlConnection conn = new MySqlConnection(StrConn);

            try
            {
                DataTable dt = new DataTable();
                
                dt=MenuClass.GetAllItemsForAdminGrid(Convert.ToInt32(CurrentLangAdmin));
                gvEmployeeDetails.DataSource = dt;
                gvEmployeeDetails.DataBind();
            }
            catch
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Reads the row's MenuID from the lblEmpID label and binds that row's gv_Child grid to the
        /// item's children. Binding gv_Child raises its own RowDataBound, which goes one level
        /// deeper. A label that is not a number throws, is caught, and leaves that nested grid
        /// empty.
        /// </summary>
        protected void gvEmployeeDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    
                    Label lblEmpID = (Label)e.Row.FindControl("lblEmpID");
                    GridView gv_Child = (GridView)e.Row.FindControl("gv_Child");
                    string UID = lblEmpID.Text;

                    DataSet ds = new DataSet();
                    ds = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(UID));
                    gv_Child.DataSource = ds;
                    gv_Child.DataBind();
                }
            }
            catch
            {
                conn.Close();
            }
        }



        /// <summary>
        /// Second level: uses the lblSalaryID label of a gv_Child row to fill gv_Child02 with that
        /// item's children, the same way as the level above.
        /// </summary>
        protected void gv_Child_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child02 = (GridView)e.Row.FindControl("gv_Child02");
                    string SID = lblSalaryID.Text;

                    DataSet ds2 = new DataSet();
                    ds2 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(SID));
                    gv_Child02.DataSource = ds2;
                    gv_Child02.DataBind();
                }
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Third level: fills gv_Child03 from the lblSalaryID of a gv_Child02 row.
        /// </summary>
        protected void gv_Child02_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child03 = (GridView)e.Row.FindControl("gv_Child03");
                    string SID = lblSalaryID.Text;

                    DataSet ds2 = new DataSet();
                    ds2 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(SID));
                    gv_Child03.DataSource = ds2;
                    gv_Child03.DataBind();
                }
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Fourth level: fills gv_Child04 from the lblSalaryID of a gv_Child03 row.
        /// </summary>
        protected void gv_Child03_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_Child04 = (GridView)e.Row.FindControl("gv_Child04");
                    string SID = lblSalaryID.Text;

                    DataSet ds2 = new DataSet();
                    ds2 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(SID));
                    gv_Child04.DataSource = ds2;
                    gv_Child04.DataBind();
                }
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Deepest level handled: fills gv_NestedChild from a gv_Child04 row. No handler shown
        /// binds anything below gv_NestedChild.
        /// </summary>
        protected void gv_Child04_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(StrConn);

            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = (Label)e.Row.FindControl("lblSalaryID");
                    GridView gv_NestedChild = (GridView)e.Row.FindControl("gv_NestedChild");
                    string SID = lblSalaryID.Text;

                    DataSet ds2 = new DataSet();
                    ds2 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(SID));
                    gv_NestedChild.DataSource = ds2;
                    gv_NestedChild.DataBind();
                }
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Gives data rows a CSS class; header, footer and pager rows keep their own classes. The
        /// handlers below do the same with classes row2 to row6.
        /// </summary>
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row";
        }
        protected void GridView2_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row2";
        }
        protected void GridView3_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row3";
        }
        protected void GridView4_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row4";
        }
        protected void GridView5_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row5";
        }
        protected void GridView6_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row6";
        }




        /// <summary>
        /// CommandArgument carries the MenuID to delete. Descendants are deleted before the item
        /// itself. After that, the lists, the menu file and the grid are refreshed. Any failure is
        /// swallowed with no message and skips the refresh steps that come after it.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                DataTable dt=MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin),Convert.ToInt32(e.CommandArgument)).Tables[0];
                ChildNodesDelete(dt);

                MenuClass.DeleteMenuByID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(e.CommandArgument));
                FillData();
                SaveMenuFile();
                bindMenuGrid();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes every row in dt and all of its descendants, parent first and then its children.
        /// dt1 is loaded before this call's deletions, so the child lookups still find the rows
        /// being removed; each recursive call reloads the items.
        /// </summary>
        public void ChildNodesDelete(DataTable dt)
        {
            DataTable dt1 = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin)).Tables[0];
            foreach (DataRow dr2 in dt.Rows)
            {
                DataTable dt2 = dt1.Clone();

                foreach (DataRow dr3 in dt1.Select(" ParentID = " + dr2["MenuID"].ToString()))
                {
                    dt2.ImportRow(dr3);
                }
                if (dt2.Rows.Count != 0)
                {
                    MenuClass.DeleteMenuByID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(dr2["MenuID"]));
                    ChildNodesDelete(dt2);
                }
                else
                {
                    MenuClass.DeleteMenuByID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(dr2["MenuID"])); 
                }

            }

        }

        /// <summary>
        /// Loads the item named by the Sel query value into the form and switches to edit mode. A
        /// non-numeric Sel, an item that is not found (Rows[0] throws), or a ParentID that is not
        /// in the parent dropdown all lead to the error view.
        /// </summary>
        private void SetEdit()
        {
            try
            {
                int MenuID = Convert.ToInt32(Request.QueryString["Sel"]);
                DataTable dt = MenuClass.GetMenuByID(Convert.ToInt32(CurrentLangAdmin), MenuID);

                if (dt.Rows[0]["ParentID"] != null && dt.Rows[0]["ParentID"] != DBNull.Value)
                    Drp_Parent.SelectedValue = dt.Rows[0]["ParentID"].ToString();
                else
                    Drp_Parent.SelectedIndex = 0;
                Txb_Name.Text = dt.Rows[0]["Text"].ToString();
                Txb_Priority.Text = dt.Rows[0]["Priority"].ToString();
                Drp_Status.SelectedValue = dt.Rows[0]["Status"].ToString();
                Drp_Type.SelectedValue = dt.Rows[0]["Type"].ToString();
                Drp_Target.SelectedValue = dt.Rows[0]["Target"].ToString();
                Txb_Desc.Text = dt.Rows[0]["Description"].ToString();
                Ch_ShowHeader.Checked = Convert.ToBoolean(dt.Rows[0]["ShowHeader"]);
                Ch_ShowFooter.Checked = Convert.ToBoolean(dt.Rows[0]["ShowFooter"]);
                Ch_ShowInCatg.Checked = Convert.ToBoolean(dt.Rows[0]["ShowInCatg"]);
                HiddenFieldSmallPic.Value = dt.Rows[0]["SmallPic"].ToString();
                // nopic.png and nopic.jpg are the placeholders that mean no picture, so the image
                // and the delete-picture link are hidden.
                if (dt.Rows[0]["SmallPic"].ToString() == "nopic.png" || dt.Rows[0]["SmallPic"].ToString() == "nopic.jpg")
                {
                    Img_Pic.Visible = false;
                    lb_DeletePic.Visible = false;
                }
                else
                {
                    Img_Pic.ImageUrl = "../../smallpic/" + dt.Rows[0]["SmallPic"].ToString();
                    Img_Pic.Visible = true;
                    lb_DeletePic.Visible = true;
                }
                SetPermissionEdit(dt.Rows[0]["Permission"].ToString());
                // These hidden fields tell Btn_InsertMenu_Click to run an update for this MenuID
                // instead of an insert.
                HiddenField_Mode.Value = "edit";
                HiddenField_MenuID.Value = MenuID.ToString();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
                SetView("error");
            }
        }
        /// <summary>
        /// Path is a comma-wrapped list such as ",-100,5,", the same format GetPermission builds.
        /// Searching for ",value," checks whole values: item 5 is selected, but item 51 is not,
        /// because ",51," does not occur.
        /// </summary>
        private void SetPermissionEdit(string Path)
        {
            foreach (ListItem li in ChList_Permission.Items)
            {
                if (Path.Contains("," + li.Value + ","))
                    li.Selected = true;
                else
                    li.Selected = false;
            }
        }

        /// <summary>
        /// Rebuilds three controls from the database. The permission checklist gets a fixed first
        /// entry with value -100, then every category returned for group 103, all preselected. The
        /// parent dropdown gets a fixed first entry with value -100, then every menu item. The XML
        /// tree source gets the menu items nested by ParentID. Failures while loading categories
        /// are swallowed; failures in the later steps reach the caller.
        /// </summary>
        private void FillData()
        {
            DataTable dt;
            try
            {
                dt = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 103);
                ChList_Permission.Items.Clear();
                ChList_Permission.Items.Insert(0, "افراد غیر عضو");
                ChList_Permission.Items[0].Value = "-100";
                ChList_Permission.Items[0].Selected = true;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ChList_Permission.Items.Insert(i + 1, dt.Rows[i]["CategoryName"].ToString());
                    ChList_Permission.Items[i + 1].Value = dt.Rows[i]["Id"].ToString();
                    ChList_Permission.Items[i + 1].Selected = true;
                }
            }
            catch
            {
            }
            // This part is not inside the try, so a failed menu load propagates to the caller's
            // catch.
            DataSet ds = new DataSet();

            ds = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin));
            Drp_Parent.Items.Clear();
            Drp_Parent.Items.Insert(0, "سرشاخه ندارد");
            Drp_Parent.Items[0].Value = "-100";
            if (ds.Tables[0].Rows.Count > 0)
            {
                dt = ds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Drp_Parent.Items.Insert(i + 1, dt.Rows[i]["Text"].ToString());
                    Drp_Parent.Items[i + 1].Value = dt.Rows[i]["menuId"].ToString();
                }
            }
            ds.DataSetName = "Menus";
            ds.Tables[0].TableName = "Menu";
            // A nested relation makes each child Menu element appear inside its parent's element
            // in the generated XML. Creating constraints requires MenuID to be unique, and every
            // non-null ParentID to match an existing MenuID, otherwise Add throws.
            DataRelation relation = new DataRelation("ParentChild", ds.Tables["Menu"].Columns["MenuID"], ds.Tables["Menu"].Columns["ParentID"], true);
            relation.Nested = true;
            ds.Relations.Add(relation);
            xmlDataSource.Data = ds.GetXml();
        }
        protected void ImageBtn_NewRootNode_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                SetView("new");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes only checked nodes that have no children. The MenuID is taken from the node's
        /// NavigateUrl by removing the fixed edit-link prefix. Checked parent nodes are skipped. If
        /// nothing was deleted, the warning view replaces the success view.
        /// </summary>
        protected void ImageBtn_DelSelected_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                SetView("empty");
                int DelCounter = 0;
                foreach (TreeNode tn in TreeView1.CheckedNodes)
                {
                    if (tn.Checked)
                    {
                        if (tn.ChildNodes.Count == 0)
                        {
                            MenuClass.DeleteMenuByID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(tn.NavigateUrl.Replace("../default.aspx?current=menubuilder&Sel=", "")));
                            SetView("finalaction");
                            DelCounter++;
                        }
                    }
                }
                FillData();
                SaveMenuFile();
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
        /// Switches the message area or the form by keyword. An unknown keyword changes nothing.
        /// Every message case uses view 3; "new" clears the form and opens view 1 in new mode.
        /// </summary>
        private void SetView(string Func)
        {
            try
            {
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
                    HiddenField_Mode.Value = "new";
                    MultiView1.ActiveViewIndex = 1;
                }
                else if (Func == "finalaction")
                {
                    lbl_msg.Text = "عملیات مورد نظر با موفقیت انجام گردید";
                    lbl_msg.ForeColor = System.Drawing.Color.Blue;
                    Img_Msg.ImageUrl = "../../images/msg3.png";
                    ShowMessage(lbl_msg.Text, RAD.BaseClass.MessageType.FinalAction);
                    MultiView1.ActiveViewIndex = 3;
                }
                else if (Func == "error")
                {
                    lbl_msg.Text = "خطا در انجام عملیات مورد نظر";
                    lbl_msg.ForeColor = System.Drawing.Color.Red;
                    Img_Msg.ImageUrl = "../../images/msg1.png";
                    ShowMessage(lbl_msg.Text, RAD.BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
                else if (Func == "error-p")
                {
                    lbl_msg.Text = "سرشاخه انتخاب شده نا معتبر میباشد";
                    lbl_msg.ForeColor = System.Drawing.Color.Orange;
                    Img_Msg.ImageUrl = "../../images/msg2.png";
                    ShowMessage(lbl_msg.Text, RAD.BaseClass.MessageType.Warning);
                    MultiView1.ActiveViewIndex = 3;
                }
                else if (Func == "error-d")
                {
                    lbl_msg.Text = "سرشاخه ای انتخاب نشده و یا دارای زیر شاخه میباشد";
                    lbl_msg.ForeColor = System.Drawing.Color.Orange;
                    Img_Msg.ImageUrl = "../../images/msg2.png";
                    ShowMessage(lbl_msg.Text, RAD.BaseClass.MessageType.Warning);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch
            {
            }
        }

        protected void btn_Cancel_Click(object sender, EventArgs e)
        {
            formCleaner();
            MultiView1.ActiveViewIndex = 3;
        }
        /// <summary>
        /// Resets the name, description, priority (to 1), picture and the ShowInCatg/ShowFooter
        /// boxes. Through FillData it also resets the permission checklist to all selected and the
        /// parent dropdown to its first entry. The status, type and target dropdowns, ShowHeader
        /// and HiddenField_Mode keep their values.
        /// </summary>
        private void formCleaner()
        {
            FillData();
            Txb_Name.Text = Txb_Desc.Text = "";
            Img_Pic.Visible = false;
            Ch_ShowInCatg.Checked = false;
            Txb_Priority.Text = "1";
            Ch_ShowFooter.Checked = false;
            lb_DeletePic.Visible = false;
            MultiView1.ActiveViewIndex = 3;
        }
        /// <summary>
        /// Saves an uploaded picture first, then inserts or updates depending on HiddenField_Mode.
        /// The grid, the lists and the menu file are refreshed afterwards in every mode, including
        /// the self-parent warning. Any parse or database failure shows the error view.
        /// </summary>
        protected void Btn_InsertMenu_Click(object sender, EventArgs e)
        {
            try
            {
                string smallpic = HiddenFieldSmallPic.Value;
                if (FileUpload1.HasFile)
                {
                    // Makes the stored name unique from the day of year, millisecond and minute,
                    // followed by the original file name. Example: day 45, millisecond 7, minute
                    // 30 and a.png give Catg_45730a.png.
                    smallpic = "Catg_" + DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString () + DateTime.Now.Minute .ToString ()+ System.IO.Path.GetFileName(FileUpload1.FileName);
                    // When settingcms.IsImageFileName returns false, nothing is saved and the
                    // method returns before any database change or refresh.
                    if (!settingcms.IsImageFileName(smallpic))
                    {
                        SetView("error");
                        return;
                    }
                    FileUpload1.SaveAs(Server.MapPath("../smallpic/") + smallpic);
                }
                if (HiddenField_Mode.Value == "new")
                {
                    // In new mode an empty priority defaults to 1; text that is not a number
                    // throws and goes to the error view.
                    int priority = 1;
                    if (Txb_Priority.Text != string.Empty)
                        priority = Convert.ToInt32(Txb_Priority.Text);


                    string UserLevel = GetPermission();

                    MenuClass.InsertNewItem(
                        Convert.ToInt32(CurrentLangAdmin),
                        Convert.ToInt32(Drp_Type.SelectedValue),
                        Txb_Name.Text,
                        Txb_Desc.Text,
                        Convert.ToInt32(Drp_Parent.SelectedValue),
                        priority,
                        Convert.ToInt32(Drp_Status.SelectedValue),
                        "",
                        Drp_Target.SelectedValue,
                        UserLevel,
                        Convert.ToInt32(Ch_ShowHeader.Checked),
                        Convert.ToInt32(Ch_ShowFooter.Checked),
                        smallpic,
                        Convert.ToInt32(Ch_ShowInCatg.Checked));
                    SetView("finalaction");
                }
                else if (HiddenField_Mode.Value == "edit")
                {
                    // An item cannot be its own parent; that case shows the parent warning and
                    // changes nothing in the database.
                    if (Drp_Parent.SelectedValue != HiddenField_MenuID.Value)
                    {
                        // The new status is pushed down to all descendants before the item itself
                        // is updated. In this branch the priority text is parsed directly, so an
                        // empty priority throws.
                        DataTable dt = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(HiddenField_MenuID.Value)).Tables[0];
                        ChildNodesStatus(dt,Convert.ToInt32(Drp_Status.SelectedValue));

                        MenuClass.UpdateMenuItems(
                            Convert.ToInt32(CurrentLangAdmin),                            
                            Convert.ToInt32(Drp_Type.SelectedValue),
                            Txb_Name.Text,
                            Txb_Desc.Text,
                            Convert.ToInt32(Drp_Parent.SelectedValue),
                            Convert.ToInt32(Txb_Priority.Text),
                            Convert.ToInt32(Drp_Status.SelectedValue),
                            "",
                            Drp_Target.SelectedValue,
                            GetPermission(),
                            Convert.ToInt32(HiddenField_MenuID.Value),
                            Convert.ToInt32(Ch_ShowHeader.Checked),
                            Convert.ToInt32(Ch_ShowFooter.Checked),
                            smallpic,
                            Convert.ToInt32(Ch_ShowInCatg.Checked));



                        SetView("finalaction");
                    }
                    else
                    {
                        SetView("error-p");
                    }
                }
                bindMenuGrid();
                FillData();
                SaveMenuFile();
            }
            catch
            {
                SetView("error");
            }
        }
        /// <summary>
        /// Joins the selected permission values into a comma-wrapped list. Example: -100 and 5
        /// selected give ",-100,5,"; nothing selected gives an empty string. Any exception also
        /// returns an empty string.
        /// </summary>
        private string GetPermission()
        {
            try
            {
                string Permission = "";
                int Count = 0;
                foreach (ListItem li in ChList_Permission.Items)
                {
                    if (li.Selected)
                    {
                        Permission += "," + li.Value;
                        Count++;
                    }
                }
                if (Count > 0) 
                    Permission += ",";
                return Permission;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Regenerates the public menu file. ds is used for its column schema and for the
        /// constraint check its relation performs. The top-level rows come from DtMain, the TopRP
        /// result, where ParentID is null. They are copied into a table with ds's columns and
        /// passed to MenuBuilder, which finds the children in DtMain. FileMode.Create replaces the
        /// whole file. Any failure is swallowed and nothing is reported.
        /// </summary>
        private void SaveMenuFile()
        {
            try
            {
                DataSet ds = new DataSet();
                RAD.BaseClass.UnSecureForm Form = new RAD.BaseClass.UnSecureForm();
                ds = MenuClass.GetAllItemsByPermission_RP(Convert.ToInt32(CurrentLangAdmin));
                ds.DataSetName = "Menus";
                ds.Tables[0].TableName = "Menu";
                DataRelation relation = new DataRelation("ParentChild", ds.Tables["Menu"].Columns["MenuID"], ds.Tables["Menu"].Columns["ParentID"], true);
                relation.Nested = true;
                ds.Relations.Add(relation);

                DataSet ds2 = new DataSet();
                ds2 = MenuClass.GetAllItemsByPermission_TopRP(Convert.ToInt32(CurrentLangAdmin));

                DtMain = ds2.Tables[0];

                DataTable dt2 = ds.Tables[0].Clone();

                // ImportRow matches columns by name, so root rows keep only the columns that ds's
                // table also has.
                foreach (DataRow dr in DtMain.Select(" ParentID is null "))
                {
                    dt2.ImportRow(dr);
                }

                MenuBuilder(dt2);

                string Contents = MenuTxT;
                string PathTxt = Server.MapPath("~/Data/Menu.txt");

                if (CurrentLangAdmin == "1")
                     PathTxt = Server.MapPath("~/Data/Menu_fa.txt");

                System.IO.FileStream fs = new System.IO.FileStream(PathTxt, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8);
                sw.Write(Contents);
                sw.Close();
                fs.Close();
            }
            catch
            {
            }
        }



        /// <summary>
        /// Resets the item's picture to the placeholder in the database, then deletes the file.
        /// GetFileName drops any directory part from the stored name before the path is built, and
        /// a failed file delete is ignored. Finally the form is cleared and view 3 is shown.
        /// </summary>
        protected void lb_DeletePic_Click(object sender, EventArgs e)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection MyCon = new MySqlConnection(connectionString);
            try
            {
                string SqlTxt = "update TMenu set smallpic='nopic.png' where menuid=@MenuID";
                MySqlCommand Sqlc = new MySqlCommand(SqlTxt, MyCon);
                Sqlc.Parameters.AddWithValue("@MenuID", HiddenField_MenuID.Value);
                MyCon.Open();
                Sqlc.ExecuteNonQuery();
                MyCon.Close();
                try
                {
                    System.IO.File.Delete(Server.MapPath("~/smallpic/" + System.IO.Path.GetFileName(HiddenFieldSmallPic.Value)));
                }
                catch
                {
                }
                ShowMessage("حذف عکس با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
                HiddenFieldSmallPic.Value = "nopic.png";
                lb_DeletePic.Visible = false;
                formCleaner();
            }
            catch
            {
                MyCon.Close();
            }
        }
        /// <summary>
        /// Each time the binding raises DataBinding, its Text is replaced with a fixed literal.
        /// </summary>
        protected void TreeText_DataBinding(object sender, EventArgs e)
        {
            TreeNodeBinding myNode = (TreeNodeBinding)sender;
            myNode.Text = "asdsad";
        }
    }
}
