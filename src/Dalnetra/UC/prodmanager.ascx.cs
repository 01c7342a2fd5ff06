/*
 * Manages products from an admin page: lists a menu group's products or a text search, fills an
 * add/edit form, saves products with picture and attachment files, stores per-group custom
 * property values, moves products between groups and keeps a picture gallery per product.
 * Page_Load binds lists only on first load but rebuilds the property table on every request so
 * posted values reach the dynamic controls. State between postbacks lives in hidden fields:
 * HiddenField_Mode picks insert or update, HiddenField_GridMode picks list or search rebinding,
 * and hf_P_PID/hf_P_GID tell CreateTable what to load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
    public class prodmanager : UnSecureForm
    {
        /// <summary>
        /// Data-access helpers created fresh with each instance of the control. Every database call
        /// below goes through them, except the attachment reset, which runs its own SQL.
        /// </summary>
        private Product ProdClass = new Product();
        SettEshop SettClass = new SettEshop();
        TMenu MenuClass = new TMenu();
        ProdVisit VisitClass = new ProdVisit();
        TBrands BrandClass = new TBrands();
        TCatg TaxClass = new TCatg();
        ProdGall GallClass = new ProdGall();
        TProperties classTProperty = new TProperties();
        /// <summary>
        /// Read from configuration when the control is constructed. If the RadeShopConnectionString
        /// entry is absent, the ConnectionString access throws during construction.
        /// </summary>
        String StrConn = System.Configuration.ConfigurationManager
                       .ConnectionStrings["RadeShopConnectionString"]
                       .ConnectionString;
        /// <summary>
        /// Holds the last gallery table loaded by BindGalleryDatalist or Delete_Pic. Fields are not
        /// kept between postbacks, so it is only meaningful within a single request.
        /// </summary>
        private DataTable GallTable;

        /// <summary>
        /// Server controls from the markup; ASP.NET assigns each field to the control whose ID
        /// matches its name.
        /// </summary>
        protected LinkButton LinkButton1;
        protected TextBox Txb_Search;
        protected RequiredFieldValidator RequiredFieldValidator14;
        protected ImageButton ImageBtn_Search;
        /// <summary>
        /// Holds "new" or "edit". Btn_Insert_Click branches on it, and CreateTable loads stored
        /// property values only when it is not "new".
        /// </summary>
        protected HiddenField HiddenField_Mode;
        /// <summary>
        /// The product being moved by UpdateGuID and Btn_UpdateGiD_Click, and the group it belongs
        /// to when the move starts.
        /// </summary>
        protected HiddenField HiddenField_ID_2;
        protected HiddenField HiddenField_GID_2;
        /// <summary>
        /// ID of the product open in the form, or "0" after formCleaner. It is passed as the last
        /// argument of Insert_Update in both save paths and names the row lb_DeleteAttachFile_Click
        /// updates.
        /// </summary>
        protected HiddenField HiddenField_ID;
        /// <summary>
        /// Holds "list" or "search", so paging, deleting and priority updates rebind the grid the
        /// same way it was last filled.
        /// </summary>
        protected HiddenField HiddenField_GridMode;
        protected XmlDataSource xmlDataSource;
        protected TreeView TreeView1;
        protected MultiView MultiView1;
        protected View View1;
        protected TextBox txb_Guid;
        protected RequiredFieldValidator RequiredFieldValidator1;
        /// <summary>
        /// Current group ID. BindNewsList falls back to it when the query string has no Sel, and
        /// treats "0" as no group.
        /// </summary>
        protected HiddenField HiddenField_Guid;
        protected DropDownList drp_TAX;
        protected TextBox txb_PName;
        protected RequiredFieldValidator RequiredFieldValidator10;
        protected TextBox txb_PSmallDesc;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Telerik.WebControls.RadEditor RadEditor1;
        protected TextBox txb_PFamily;
        protected DropDownList Drp_Brands;
        protected TextBox txb_PStoreCode;
        protected System.Web.UI.WebControls.Image Img_Small;
        protected Label lbl_HidLargePic;
        protected Label lbl_HidSmallPic;
        protected FileUpload FileUpload1;
        protected CheckBox Ch_Resize;
        protected TextBox txb_NewImgW;
        protected RangeValidator RangeValidator5;
        protected RequiredFieldValidator RequiredFieldValidator8;
        protected HyperLink Hlink_Attach;
        protected LinkButton lb_DeleteAttachFile;
        protected Label lbl_HidAttach;
        protected FileUpload FileUpload3;
        protected CheckBox Ch_SaleStatus;
        protected TextBox txb_PostalLink;
        protected TextBox txb_PPPrice;
        protected RangeValidator RangeValidator2;
        protected TextBox txb_OldPrice;
        protected RangeValidator RangeValidator4;
        protected CheckBox ch_QtyCheck;
        protected TextBox txb_Qty;
        protected RequiredFieldValidator RequiredFieldValidator12;
        protected RangeValidator RangeValidator3;
        protected CheckBox Ch_Home;
        protected CheckBox CH_Selected;
        protected CheckBox ch_Special;
        protected CheckBox ch_Active;
        protected TextBox txb_VisitCount;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected TextBox txb_Priority;
        protected RangeValidator RangeValidator1;
        protected RequiredFieldValidator RequiredFieldValidator13;
        protected HtmlTable TblProperty;
        protected Button Btn_Insert;
        protected Button Btn_CancelProd1;
        protected View View2;
        protected Label lbl_ProdGName;
        protected ImageButton ImgBtn_NewProdHere;
        protected ImageButton ImageBtn_DelAll;
        protected ImageButton ImageBtn_UpdateRow;
        protected GridView Grid_News;
        protected View View4;
        protected View View6;
        protected DropDownList Drp_Parent;
        protected Button Btn_UpdateGiD;
        protected Button Button1;
        protected View View5;
        protected Label lbl_GallProdName;
        /// <summary>
        /// Product whose gallery is open; SetGall sets it and Btn_InsertGallery_Click reads it.
        /// </summary>
        protected HiddenField HiddenFieldPid_Gall;
        /// <summary>
        /// Gallery column count taken from settings, later applied to DataList_Gall.RepeatColumns.
        /// </summary>
        protected HiddenField HiddenField_Count_Gall_Col;
        protected FileUpload FileUpload4;
        protected TextBox txb_GallImgW;
        protected RangeValidator RangeValidator6;
        protected RequiredFieldValidator RequiredFieldValidator15;
        protected TextBox txb_GallDesc;
        protected Button Btn_InsertGallery;
        protected Button Btn_CancelGallery;
        protected DataList DataList_Gall;
        protected View View7;
        protected XmlDataSource xmlDataSource1;
        protected TreeView TreeView2;
        protected GridView gvEmployeeDetails;
        protected TextBox txb_Description;
        protected TextBox txb_Keyword;
        /// <summary>
        /// Product ID and group ID read by CreateTable and submitDynamicTable; set them before
        /// calling either. A product ID of "0" stands for a product not yet saved.
        /// </summary>
        protected HiddenField hf_P_PID;
        protected HiddenField hf_P_GID;

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the browser name reads firefox, two private fields of the editor are set
            // through reflection, so that its browser check counts as already done and the browser
            // as supported. This depends on those field names existing in the referenced editor
            // assembly, and the block runs outside the try below.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                System.Reflection.FieldInfo has_initilized_field 
                    = typeof(Telerik.WebControls.RadEditor).GetField(
                        "_browserCapabilitiesRetrieved",
                        System.Reflection.BindingFlags.NonPublic 
                        | System.Reflection.BindingFlags.Instance
                    );

                has_initilized_field.SetValue(RadEditor1, true);

                System.Reflection.FieldInfo is_supported_field
                    = typeof(Telerik.WebControls.RadEditor).GetField(
                        "_isSupportedBrowser",
                        System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.Instance
                    );

                is_supported_field.SetValue(RadEditor1, true);
            }

            try
            {
                // Admin language code "1" switches the editor to its right-to-left skin.
                if (CurrentLangAdmin == "1")
                {
                    RadEditor1.Skin = "defaultrtl";
                }

                // Lists, drop-downs and the menu tree are bound only on the first request; on
                // postbacks they come back from view state.
                if (!IsPostBack)
                {
                    FillData();
                    bindMenuGrid();

                    lb_DeleteAttachFile.Visible = false;
                    BindNewsList();
                    SetResizePicInfo();
                    FillBrandsDrp();
                    FillTaxDrp();

                    // Chooses the starting view last, overriding the index 3 set by bindMenuGrid
                    // and any index 2 set by FillData. View 1, where the product grid is shown
                    // after every rebind, is used when a Sel group is in the query string;
                    // otherwise view 5.
                    if (Request.QueryString["Sel"] == null)
                        MultiView1.ActiveViewIndex = 5;
                    else
                        MultiView1.ActiveViewIndex = 1;
                }

                // Runs on every request, postbacks included. The property controls are created in
                // code, so they must exist again before the click handlers run; only then can
                // submitDynamicTable find them by ID and read their posted values. If hf_P_PID or
                // hf_P_GID holds no number, the conversion throws and the catch skips the table.
                CreateTable();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Binds the top level of the nested menu grid from GetAllItemsForAdminGridByType, passing
        /// the language and the fixed numbers as they stand. Each data row then raises
        /// gvEmployeeDetails_OnRowDataBound, which fills the next level. The view index 3 set here
        /// is later replaced by Page_Load.
        /// </summary>
        private void bindMenuGrid()
        {
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(StrConn);
            try
            {
                System.Data.DataTable dt1 = new System.Data.DataTable();
                dt1 = MenuClass.GetAllItemsForAdminGridByType(Convert.ToInt32(CurrentLangAdmin), 100, 108, 108, 108);
                gvEmployeeDetails.DataSource = dt1;
                gvEmployeeDetails.DataBind();
                MultiView1.ActiveViewIndex = 3;
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// Fills the gv_Child grid inside each data row with the items GetParentItemsByMenuID
        /// returns for the ID in that row's lblEmpID label. Binding that grid raises its own
        /// row-bound handler, so the levels fill depth-first: gv_Child, gv_Child02, gv_Child03,
        /// gv_Child04, then gv_NestedChild. Header and footer rows are skipped. A non-numeric label
        /// or a missing control throws, and that row's child grid stays unbound.
        /// </summary>
        protected void gvEmployeeDetails_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(StrConn);
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblEmpID = ((Label)e.Row.FindControl("lblEmpID"));
                    GridView gvSalDetails = ((GridView)e.Row.FindControl("gv_Child"));
                    string lblEmpIDStr = lblEmpID.Text;
                    System.Data.DataSet dt2 = new System.Data.DataSet();
                    dt2 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lblEmpIDStr));
                    gvSalDetails.DataSource = dt2;
                    gvSalDetails.DataBind();
                }
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// Second level. Same pattern as above, but it reads lblSalaryID and fills gv_Child02 in
        /// each data row.
        /// </summary>
        protected void gv_Child_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(StrConn);
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = ((Label)e.Row.FindControl("lblSalaryID"));
                    GridView gv_child02 = ((GridView)e.Row.FindControl("gv_Child02"));
                    string lblSalaryIDStr = lblSalaryID.Text;
                    System.Data.DataSet dtCild02 = new System.Data.DataSet();
                    dtCild02 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lblSalaryIDStr));
                    gv_child02.DataSource = dtCild02;
                    gv_child02.DataBind();
                }
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// Fills gv_Child03 in each data row of the grid it handles, from the ID in lblSalaryID.
        /// </summary>
        protected void gv_Child02_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(StrConn);
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = ((Label)e.Row.FindControl("lblSalaryID"));
                    GridView gv_child02 = ((GridView)e.Row.FindControl("gv_Child03"));
                    string lblSalaryIDStr = lblSalaryID.Text;
                    System.Data.DataSet dtCild02 = new System.Data.DataSet();
                    dtCild02 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lblSalaryIDStr));
                    gv_child02.DataSource = dtCild02;
                    gv_child02.DataBind();
                }
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// Fills gv_Child04 in each data row, the same way.
        /// </summary>
        protected void gv_Child03_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(StrConn);
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = ((Label)e.Row.FindControl("lblSalaryID"));
                    GridView gv_child02 = ((GridView)e.Row.FindControl("gv_Child04"));
                    string lblSalaryIDStr = lblSalaryID.Text;
                    System.Data.DataSet dtCild02 = new System.Data.DataSet();
                    dtCild02 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lblSalaryIDStr));
                    gv_child02.DataSource = dtCild02;
                    gv_child02.DataBind();
                }
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// Fills gv_NestedChild in each data row. No handler in this class fills a grid below it.
        /// </summary>
        protected void gv_Child04_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(StrConn);
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label lblSalaryID = ((Label)e.Row.FindControl("lblSalaryID"));
                    GridView gv_child02 = ((GridView)e.Row.FindControl("gv_NestedChild"));
                    string lblSalaryIDStr = lblSalaryID.Text;
                    System.Data.DataSet dtCild02 = new System.Data.DataSet();
                    dtCild02 = MenuClass.GetParentItemsByMenuID(Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lblSalaryIDStr));
                    gv_child02.DataSource = dtCild02;
                    gv_child02.DataBind();
                }
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// The row-created handlers give data rows a CSS class per grid, row through row6; header,
        /// footer and pager rows keep their own style. RowCreated also fires when rows are rebuilt
        /// from view state on postback, so the class survives without rebinding.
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
        /// Opens an empty form for a new product in the group picked with a command button.
        /// CommandArgument carries the group ID, and CommandName carries the group text shown in
        /// txb_Guid. formCleaner runs first because it blanks txb_Guid; the group fields are filled
        /// after it.
        /// </summary>
        protected void InsertNewProd(object sender, CommandEventArgs e)
        {
            try
            {
                string ItmID = e.CommandArgument.ToString();
                HiddenField_GridMode.Value = "list";
                SetResizePicInfo();
                formCleaner();
                txb_Guid.Text = e.CommandName;
                HiddenField_Guid.Value = ItmID;
                hf_P_GID.Value = HiddenField_Guid.Value;
                // Product ID "0" with the chosen group makes CreateTable build empty property
                // controls for that group. These replace the controls Page_Load built from the
                // previous hidden values.
                hf_P_PID.Value = "0";
                CreateTable();

                // An empty CommandName means there is no group text, so the warning and view 2 are
                // shown instead of the form.
                if (txb_Guid.Text == string.Empty)
                {
                    ShowMessage("هیچ گروهی انتخاب نشده است", MessageType.Warning);
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    MultiView1.ActiveViewIndex = 0;
                }

                HiddenField_Mode.Value = "new";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one table row per custom property of group hf_P_GID, with the input control in
        /// the first (60%) cell and the property name in the second. Each row's Type picks the
        /// control: "1" gives a drop-down of the property's values, "2" multi-line text, "4"
        /// single-line text and "3" a check box. Any other Type gets a row with only the label.
        /// Rows are cleared first because the method runs in Page_Load and again after the group or
        /// product changes.
        /// </summary>
        public void CreateTable()
        {
            TblProperty.Rows.Clear();
            // Non-numeric hidden values throw here; every caller in this class wraps the call in a
            // try.
            long PID = Convert.ToInt64(hf_P_PID.Value);
            int GID = Convert.ToInt32(hf_P_GID.Value);
            DataTable Prod = classTProperty.Select_AllbyGiveGroupID(GID, Convert.ToInt32(CurrentLangAdmin));
            int RCount = Convert.ToInt32(Prod.Rows.Count);
            for (int i = 0; i < RCount; i++)
            {
                HtmlTableRow tRow = new HtmlTableRow();
                HtmlTableCell tCell = new HtmlTableCell();
                HtmlTableCell tCell2 = new HtmlTableCell();

                Label lbl = new Label();
                lbl.Text = Prod.Rows[i]["Special"].ToString();
                tCell.Style.Add(HtmlTextWriterStyle.Width, "60%");
                tCell.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                tCell.Attributes.Add("class", "formtext");

                tCell2.Style.Add(HtmlTextWriterStyle.Width, "40%");
                tCell2.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                tCell2.Style.Add(HtmlTextWriterStyle.Direction, "rtl");
                tCell2.Attributes.Add("class", "formfield");

                if (Prod.Rows[i]["Type"].ToString() == "1")
                {
                    DropDownList drp = new DropDownList();
                    // Control IDs depend only on the row position: the third property (i = 2), if
                    // of type 1, becomes drp_2_Special. submitDynamicTable rebuilds the same IDs
                    // from the same query, so both must see the properties in the same order.
                    drp.ID = "drp_" + i + "_" + "Special";
                    drp.DataSource = classTProperty.Get_ValueByGroupID(Convert.ToInt32(Prod.Rows[i]["ID"]));
                    drp.DataTextField = "Value";
                    drp.DataValueField = "ID";
                    drp.DataBind();
                    try
                    {
                        // Stored selections load only outside new mode. The lookup returns a
                        // property-value ID; if that ID is not among the items, the assignment
                        // throws and the list keeps its first item.
                        if (HiddenField_Mode.Value != "new")
                            drp.SelectedValue = classTProperty.Get_DropDownListSelectedPropertyValueID(Convert.ToInt32(Prod.Rows[i]["ID"]), PID);
                    }
                    catch
                    {
                    }
                    tCell.Controls.Add(drp);
                }
                else if (Prod.Rows[i]["Type"].ToString() == "2" || Prod.Rows[i]["Type"].ToString() == "4")
                {
                    TextBox txt = new TextBox();
                    txt.ID = "txb_" + i + "_" + "Special";
                    if (Prod.Rows[i]["Type"].ToString() == "2")
                        txt.TextMode = TextBoxMode.MultiLine;
                    try
                    {
                        // Text types read the stored string for this product; on failure the box
                        // stays empty.
                        if (HiddenField_Mode.Value != "new")
                            txt.Text = classTProperty.Get_DropDownListSelectedValue(Convert.ToInt32(Prod.Rows[i]["ID"]), PID);
                    }
                    catch
                    {
                    }
                    tCell.Controls.Add(txt);

                }
                else if (Prod.Rows[i]["Type"].ToString() == "3")
                {
                    CheckBox chb = new CheckBox();
                    chb.ID = "chb_" + i + "_" + "Special";
                    try
                    {
                        // Check box values are stored as the strings submitDynamicTable writes
                        // with bool.ToString(), so "True" reads back as checked. A string that is
                        // neither true nor false, in any letter case, throws and leaves the box
                        // unchecked.
                        if (HiddenField_Mode.Value != "new")
                            chb.Checked = Convert.ToBoolean(classTProperty.Get_DropDownListSelectedValue(Convert.ToInt32(Prod.Rows[i]["ID"]), PID));
                    }
                    catch
                    {
                    }
                    tCell.Controls.Add(chb);
                }
                tCell2.Controls.Add(lbl);
                tRow.Cells.Add(tCell);
                tRow.Cells.Add(tCell2);
                TblProperty.Rows.Add(tRow);

            }
        }

        
        /// <summary>
        /// Saves the posted value of each property control for product hf_P_PID. It re-runs the
        /// property query for hf_P_GID and finds the controls CreateTable made by their
        /// position-based IDs. Drop-downs store the selected text with its value ID; text boxes
        /// store their text and check boxes "True" or "False", both with 0 as value ID. A missing
        /// control or failed update stops the loop, leaving the earlier properties saved, and the
        /// exception message is shown.
        /// </summary>
        private void submitDynamicTable()
        {
            try
            {
                long PID = Convert.ToInt64(hf_P_PID.Value);
                DataTable pp = new DataTable();
                pp = classTProperty.Select_AllbyGiveGroupID(Convert.ToInt32(hf_P_GID.Value), Convert.ToInt32(CurrentLangAdmin));
                int RCount = pp.Rows.Count;
                String Name = "";
                for (int i = 0; i < RCount; i++)
                {
                    if (pp.Rows[i]["Type"].ToString() == "1")
                    {
                        DropDownList drp = new DropDownList();
                        Name = "drp_";
                        drp = ((DropDownList)TblProperty.FindControl(Name + i + "_" + "Special"));
                        classTProperty.Update_Value_NewSp(Convert.ToInt32(pp.Rows[i]["ID"]), drp.SelectedItem.Text, PID, Convert.ToInt32(drp.SelectedValue));
                    }
                    else if (pp.Rows[i]["Type"].ToString() == "2" || pp.Rows[i]["Type"].ToString() == "4")
                    {
                        TextBox Txb = new TextBox();
                        Name = "txb_";
                        Txb = ((TextBox)TblProperty.FindControl(Name + i + "_" + "Special"));
                        classTProperty.Update_Value_NewSp(Convert.ToInt32(pp.Rows[i]["ID"]), Txb.Text, PID, 0);
                    }
                    else if (pp.Rows[i]["Type"].ToString() == "3")
                    {
                        CheckBox chb = new CheckBox();
                        Name = "chb_";
                        chb = ((CheckBox)TblProperty.FindControl(Name + i + "_" + "Special"));
                        classTProperty.Update_Value_NewSp(Convert.ToInt32(pp.Rows[i]["ID"]), chb.Checked.ToString(), PID, 0);
                    }
                }
            }
            catch (Exception Msg)
            {
                ShowMessage(Msg.Message, MessageType.Error);
            }
        }
        #region Form Setting
        /// <summary>
        /// Binds TaxDropDown
        /// </summary>
        private void FillTaxDrp()
        {
            try
            {
                DataTable DT1 = TaxClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 201);
                drp_TAX.Items.Clear();
                // Item 0, with value "0", is the no-tax choice. Categories follow at g + 1, so two
                // categories give a list of three items, indices 0 to 2.
                drp_TAX.Items.Insert(0, "-- شامل نمی شود --");
                drp_TAX.Items[0].Value = "0";

                if (DT1.Rows.Count > 0)
                {
                    for (int g = 0; g < DT1.Rows.Count; g++)
                    {
                        drp_TAX.Items.Insert(g + 1, DT1.Rows[g]["CategoryName"].ToString());
                        drp_TAX.Items[g + 1].Value =
                            DT1.Rows[g]["Id"].ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Binds BrandDropDown
        /// </summary>
        private void FillBrandsDrp()
        {
            try
            {
                DataTable DT1 = BrandClass.SelectAll(Convert.ToInt32(CurrentLangAdmin));
                Drp_Brands.Items.Clear();
                Drp_Brands.Items.Insert(0, "-- انتخاب --");
                // "--none--" is stored as the brand when nothing is picked, since Btn_Insert_Click
                // passes SelectedValue straight through. SetEdit selects the placeholder back by
                // the same string.
                Drp_Brands.Items[0].Value = "--none--";

                if (DT1.Rows.Count > 0)
                {
                    for (int g = 0; g < DT1.Rows.Count; g++)
                    {
                        Drp_Brands.Items.Insert(g + 1, DT1.Rows[g]["Name"].ToString());
                        Drp_Brands.Items[g + 1].Value =
                            DT1.Rows[g]["id"].ToString();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Binds Menus to treeview/drp
        /// </summary>
        private void FillData()
        {
            try
            {
                DataSet ds = new DataSet();
                ds = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin));

                // Drp_Parent gets every menu item, in query order and without a placeholder.
                // Btn_UpdateGiD_Click therefore sees an empty value only when the list has no
                // items.
                Drp_Parent.Items.Clear();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt1 = ds.Tables[0];
                    for (int g = 0; g < dt1.Rows.Count; g++)
                    {
                        Drp_Parent.Items.Insert(g, dt1.Rows[g]["Text"].ToString());
                        Drp_Parent.Items[g].Value = dt1.Rows[g]["menuId"].ToString();
                    }
                }

                // The DataSet and table names become element names in GetXml: Menus as the root
                // and Menu for each item. That XML is what xmlDataSource receives.
                ds.DataSetName = "Menus";
                ds.Tables[0].TableName = "Menu";
                // A nested relation from MenuID to ParentID makes GetXml write each child Menu
                // element inside its parent, turning the flat list into a hierarchy. Because
                // constraints are created, adding the relation throws if MenuID repeats or a
                // non-null ParentID has no matching MenuID. The catch then shows view 2 and
                // xmlDataSource gets no data, while Drp_Parent is already filled.
                DataRelation dtRel = new DataRelation("ParentChild",
                        (ds.Tables["Menu"].Columns["MenuID"]),
                        (ds.Tables["Menu"].Columns["ParentID"]), true);

                dtRel.Nested = true;
                ds.Relations.Add(dtRel);

                xmlDataSource.Data = ds.GetXml();
            }
            catch
            {
                MultiView1.ActiveViewIndex = 2;
            }
        }

        /// <summary>
        /// binds resize info form database
        /// </summary>
        private void SetResizePicInfo()
        {
            // Copies the first settings row into the form: the picture resize width, the gallery
            // width, the gallery column count and the default sale-status check. With no rows
            // nothing changes. On any failure fixed defaults are used instead: width 120 for both,
            // 4 columns and sale status off.
            try
            {
                DataTable DT1 = SettClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (DT1.Rows.Count > 0)
                {
                    txb_NewImgW.Text = DT1.Rows[0]["ProdImgW"].ToString();
                    Ch_SaleStatus.Checked = Convert.ToBoolean(DT1.Rows[0]["ActiceProdsForSale"]);
                    txb_GallImgW.Text = DT1.Rows[0]["ProdGallImgW"].ToString();
                    HiddenField_Count_Gall_Col.Value = DT1.Rows[0]["ProdGallColCount"].ToString();
                }
            }
            catch
            {
                txb_NewImgW.Text = txb_GallImgW.Text = "120";
                HiddenField_Count_Gall_Col.Value = "4";
                Ch_SaleStatus.Checked = false;
            }
        }

        /// <summary>
        /// Binds products of the current group to gridview
        /// </summary>
        private void BindNewsList()
        {
            // Resolves the group. A Sel query-string value wins and is copied into
            // HiddenField_Guid, so later postbacks keep it; otherwise HiddenField_Guid is used
            // unless it is "0". With no group, GID stays 0 and the new-product-here button stays
            // hidden.
            try
            {
                ImgBtn_NewProdHere.Visible = false;
                int GID = 0;
                if (Request.QueryString["Sel"] != null)
                {
                    GID = Convert.ToInt32(Request.QueryString["Sel"]);
                    HiddenField_Guid.Value = GID.ToString();
                    ImgBtn_NewProdHere.Visible = true;
                }
                else if (HiddenField_Guid.Value != "0")
                {
                    GID = Convert.ToInt32(HiddenField_Guid.Value);
                    ImgBtn_NewProdHere.Visible = true;
                }

                // Rows[0] throws when GetMenuByID returns no row, and a non-numeric Sel throws
                // earlier; in both cases the grid is not rebound.
                lbl_ProdGName.Text = MenuClass.GetMenuByID(Convert.ToInt32(CurrentLangAdmin), GID).Rows[0]["Text"].ToString();
                Grid_News.DataSource = ProdClass.Get_AllProdsByGuID(Convert.ToInt32(CurrentLangAdmin), GID.ToString());
                Grid_News.DataBind();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads product CommandArgument into the form and switches to edit mode. A visit row is
        /// also required: if there is none, Rows[0] throws after HiddenField_ID and the mode are
        /// already set, and the catch shows an error and view 2.
        /// </summary>
        protected void SetEdit(object sender, CommandEventArgs e)
        {
            try
            {
                DataTable DT1 = ProdClass.Get_ProductByID(Convert.ToInt64(e.CommandArgument.ToString()), Convert.ToInt32(CurrentLangAdmin));

                if (DT1.Rows.Count > 0)
                {
                    HiddenField_ID.Value = e.CommandArgument.ToString();
                    HiddenField_Mode.Value = "edit";

                    DataRow DRow = VisitClass.Get_VisitByProdID(Convert.ToInt64(DT1.Rows[0]["ProductID"])).Rows[0];

                    // Runs before the product fields are loaded, so the product's own SaleStatus
                    // below replaces the settings default written here.
                    SetResizePicInfo();
                    HiddenField_Guid.Value = DT1.Rows[0]["ProductGuID"].ToString();
                    txb_Guid.Text = DT1.Rows[0]["Category"].ToString();
                    try
                    {
                        // A stored brand that is not in the list throws; the inner catch keeps the
                        // current selection.
                        Drp_Brands.SelectedValue = DT1.Rows[0]["Brand"].ToString();
                    }
                    catch
                    {
                    }
                    // A TaxID missing from drp_TAX throws to the outer catch, which shows an error
                    // and view 2.
                    drp_TAX.SelectedValue = DT1.Rows[0]["TaxID"].ToString();
                    txb_PFamily.Text = DT1.Rows[0]["Family"].ToString();
                    txb_PName.Text = DT1.Rows[0]["Name"].ToString();

                    txb_PPPrice.Text = DT1.Rows[0]["PPrice"].ToString();
                    // Reverses Btn_Insert_Click, which stores line breaks as <br/>, so a stored
                    // "a<br/>b" shows as two lines.
                    txb_PSmallDesc.Text = DT1.Rows[0]["SmallDesc"].ToString().Replace("<br/>", "\r\n");
                    txb_PStoreCode.Text = DT1.Rows[0]["PCode"].ToString();

                    txb_OldPrice.Text = DT1.Rows[0]["OldPrice"].ToString();
                    txb_Qty.Text = DT1.Rows[0]["CurrentCount"].ToString();

                    RadEditor1.Html = DT1.Rows[0]["Comment"].ToString();
                    txb_VisitCount.Text = DRow["VisitCount"].ToString();
                    txb_Description.Text = DT1.Rows[0]["Description"].ToString();
                    txb_Keyword.Text = DT1.Rows[0]["Keyword"].ToString();

                    txb_Priority.Text = DT1.Rows[0]["Priority"].ToString();
                    txb_PostalLink.Text = DT1.Rows[0]["PostalLink1"].ToString();

                    ch_Active.Checked = Convert.ToBoolean(DT1.Rows[0]["Active"]);

                    Ch_Home.Checked = Convert.ToBoolean(DT1.Rows[0]["ShowHome"]);
                    ch_QtyCheck.Checked = Convert.ToBoolean(DT1.Rows[0]["CheckCount"]);
                    Ch_SaleStatus.Checked = Convert.ToBoolean(DT1.Rows[0]["SaleStatus"]);

                    CH_Selected.Checked = Convert.ToBoolean(DT1.Rows[0]["ShowSelected"]);
                    ch_Special.Checked = Convert.ToBoolean(DT1.Rows[0]["ShowSales"]);


                    Img_Small.ImageUrl = "../../smallpic/" + DT1.Rows[0]["SmallPic"].ToString();
                    Img_Small.Visible = true;

                    // These hidden labels keep the stored file names, so an update without a new
                    // upload saves the same names again.
                    lbl_HidSmallPic.Text = DT1.Rows[0]["SmallPic"].ToString();
                    lbl_HidLargePic.Text = DT1.Rows[0]["LargePic"].ToString();

                    lbl_HidAttach.Text = DT1.Rows[0]["AttachFile"].ToString();
                    // "nofile" is the stored marker for no attachment, written by Btn_Insert_Click
                    // and lb_DeleteAttachFile_Click. Only a real name gets a link and a delete
                    // button.
                    if (DT1.Rows[0]["AttachFile"].ToString() != "nofile")
                    {
                        Hlink_Attach.NavigateUrl = "../../files/" + DT1.Rows[0]["AttachFile"].ToString();
                        Hlink_Attach.Text = DT1.Rows[0]["AttachFile"].ToString();
                        Hlink_Attach.Target = "_blank";
                        Hlink_Attach.Visible = true;
                        lb_DeleteAttachFile.Visible = true;
                    }
                    else
                    {
                        Hlink_Attach.Text = "ندارد";
                        Hlink_Attach.NavigateUrl = "";
                        lb_DeleteAttachFile.Visible = false;
                        Hlink_Attach.Visible = false;
                    }
                    // Checks the tree node of the product's group; see FillTree.
                    FillTree(DT1.Rows[0]["ProductGuID"].ToString(), TreeView1.Nodes);
                    // The property-table inputs are set only after the mode is "edit", so
                    // CreateTable loads this product's stored values instead of blanks.
                    hf_P_PID.Value = HiddenField_ID.Value;
                    hf_P_GID.Value = HiddenField_Guid.Value;
                    CreateTable();
                    MultiView1.ActiveViewIndex = 0;
                }
                else
                {
                    ShowMessage("خطا در ورود اطلاعات", MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }
            }
            catch
            {
                ShowMessage("Error Detected", MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }

        /// <summary>
        /// Prepares to move a product: stores its ID and current group, preselects that group in
        /// Drp_Parent and shows view 3. An unknown product, or a group not in Drp_Parent, throws
        /// and gives an error and view 2.
        /// </summary>
        protected void UpdateGuID(object sender, CommandEventArgs e)
        {
            try
            {
                HiddenField_ID_2.Value = e.CommandArgument.ToString();
                HiddenField_GID_2.Value = ProdClass.Get_ProductByID(Convert.ToInt64(e.CommandArgument), Convert.ToInt32(CurrentLangAdmin)).Rows[0]["ProductGuID"].ToString();
                Drp_Parent.SelectedValue = HiddenField_GID_2.Value;
                MultiView1.ActiveViewIndex = 3;
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }


        /// <summary>
        /// Searches for selected menu in treeview
        /// </summary>
        /// <param name="path">menu url</param>
        /// <param name="NodeCollect">node collection</param>
        private void FillTree(string path, TreeNodeCollection NodeCollect)
        {
            // Recursively sets Checked so that only a node matching path is checked. A node
            // matches when its NavigateUrl, with the fixed prefix removed, equals path: with path
            // "12", a node linking to ../default.aspx?current=prodmanager&Sel=12 matches. A
            // matching node's children are not visited and keep their previous state. URLs without
            // the prefix are compared whole.
            try
            {
                foreach (TreeNode ND in NodeCollect)
                {
                    if (ND.NavigateUrl.Replace("../default.aspx?current=prodmanager&Sel=", "") == path)
                    {
                        ND.Checked = true;
                    }
                    else if (ND.ChildNodes.Count > 0)
                    {
                        ND.Checked = false;
                        FillTree(path, ND.ChildNodes);
                    }
                    else ND.Checked = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region AddNews Function
        /// <summary>
        /// Saves the form through Insert_Update in both modes. "new" starts from placeholder
        /// picture and attachment names, while "edit" starts from the names kept in the hidden
        /// labels. Each path validates the attachment name, saves and optionally resizes the
        /// picture, saves the attachment, writes the product and then its custom properties. It
        /// then returns to view 1 with a cleared form.
        /// </summary>
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            // Line breaks become <br/> before any branch or early return, so a rejected upload
            // leaves the box showing the converted text.
            if (txb_PSmallDesc.Text != string.Empty)
                txb_PSmallDesc.Text = txb_PSmallDesc.Text.Replace("\r\n", "<br/>");


            if (HiddenField_Mode.Value == "new")
            {
                try
                {
                    ClsDate pDate = new ClsDate();
                    string PersianDate = pDate.GetPersianDate();

                    if (txb_PPPrice.Text == string.Empty)
                        txb_PPPrice.Text = "0";

                    string SmallPic = "nopic.png";
                    string BigPic = "nopic.png";

                    string SaveLocation = Server.MapPath("../smallpic/");

                    // The attachment name is checked before anything is written, so a rejected
                    // name leaves no picture file behind.
                    if (FileUpload3.HasFile && !settingcms.IsAttachmentFileName(FileUpload3.FileName))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }

                    if (FileUpload1.HasFile)
                    {
                        // The name is built as "P_" + day of year + millisecond + minute +
                        // uploaded name: day 45, millisecond 7, minute 30 and shoe.jpg give
                        // P_45730shoe.jpg. The image-name check runs on this built name, which
                        // ends with the upload's name.
                        SmallPic = "P_" + DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString() +
                            DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload1.FileName);
                        if (!settingcms.IsImageFileName(SmallPic))
                        {
                            ShowMessage("بروز خطا", MessageType.Error);
                            return;
                        }

                        if (Ch_Resize.Checked == true)
                        {
                            if (txb_NewImgW.Text == string.Empty)
                            {
                                ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", MessageType.Error);
                                return;
                            }

                            // With resizing, the upload is kept whole as PLP_ plus the small name.
                            // It is then re-saved scaled to the width in txb_NewImgW, proportions
                            // kept, as JPEG data under the small name; that name keeps the
                            // upload's extension.
                            BigPic = "PLP_" + SmallPic;
                            FileUpload1.SaveAs(Server.MapPath("../smallpic/") + BigPic);
                            System.Drawing.Image Img = System.Drawing.Image.FromFile(SaveLocation + BigPic);
                            System.Drawing.Image newImage = null;
                            ImgResize IMGR = new ImgResize();
                            newImage = IMGR.ConstrainProportions(Img, Convert.ToInt32(txb_NewImgW.Text), Dimensions.Width);
                            newImage.Save(SaveLocation + SmallPic, System.Drawing.Imaging.ImageFormat.Jpeg);
                            newImage.Dispose();
                        }
                        else
                        {
                            // Without resizing, one file serves as both the small and the large
                            // picture.
                            FileUpload1.SaveAs(Server.MapPath("../smallpic/") + SmallPic);
                            BigPic = SmallPic;
                        }
                    }

                    String FileAttached = "nofile";
                    if (FileUpload3.HasFile)
                    {
                        // The attachment is named day of year + millisecond + minute + "_" +
                        // uploaded name and saved under ../files/.
                        FileAttached = DateTime.Now.DayOfYear.ToString() +
                            DateTime.Now.Millisecond.ToString() + DateTime.Now.Minute.ToString() +
                            "_" + System.IO.Path.GetFileName(FileUpload3.FileName);
                        FileUpload3.SaveAs(Server.MapPath("../files/") + FileAttached);
                    }

                    if (txb_VisitCount.Text == string.Empty)
                        txb_VisitCount.Text = "10";

                    // Value "0" is the no-tax placeholder added by FillTaxDrp.
                    int taxid = Convert.ToInt32(drp_TAX.SelectedValue);

                    // In this path HiddenField_ID is normally "0", since formCleaner sets it
                    // together with the mode. The returned ID is the key the custom properties are
                    // stored under next. A non-numeric price, quantity or priority throws to the
                    // catch after the files above are already written.
                    Int32 PID = ProdClass.Insert_Update(Convert.ToInt64(txb_PPPrice.Text), DateTime.Now,
                        FileAttached, HiddenField_Guid.Value, txb_PSmallDesc.Text, 0, DateTime.Now,
                        Convert.ToInt32(CurrentLangAdmin), txb_PStoreCode.Text, 0, txb_Guid.Text, 0,
                        txb_PFamily.Text, "", BigPic, PersianDate, "", txb_PName.Text, SmallPic,
                        Drp_Brands.SelectedValue, Convert.ToInt32(ch_Active.Checked), Convert.ToInt32(Ch_Home.Checked),
                        Convert.ToInt32(ch_QtyCheck.Checked), RadEditor1.Html, 0,
                        Convert.ToInt32(txb_Qty.Text), txb_OldPrice.Text,
                    Convert.ToInt32(txb_Priority.Text), Convert.ToInt32(CH_Selected.Checked), Convert.ToInt32(ch_Special.Checked),
                    txb_Description.Text, txb_Keyword.Text, txb_PostalLink.Text, "", Convert.ToInt32(Ch_SaleStatus.Checked),
                    taxid, Convert.ToInt64(HiddenField_ID.Value));



                    // Page_Load built the property controls for the group in hf_P_GID before this
                    // handler ran. That same group must be set here for the control IDs to line
                    // up.
                    hf_P_PID.Value = PID.ToString();
                    hf_P_GID.Value = HiddenField_Guid.Value;
                    submitDynamicTable();

                    ShowMessage("محصول جدید با موفقیت ثبت شد", MessageType.FinalAction);
                    BindNewsList();
                    // formCleaner resets the mode to "new" after the list has been rebound.
                    formCleaner();
                    MultiView1.ActiveViewIndex = 1;
                }
                catch
                {
                    ShowMessage("بروز خطا", MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }
            }
            else
            {
                try
                {
                    ClsDate pDate = new ClsDate();
                    string PersianDate = pDate.GetPersianDate();

                    if (txb_PPPrice.Text == string.Empty)
                        txb_PPPrice.Text = "0";

                    // Starts from the stored names, so anything without a new upload keeps its
                    // files.
                    string SmallPic = lbl_HidSmallPic.Text;
                    string BigPic = lbl_HidLargePic.Text;

                    string SaveLocation = Server.MapPath("../smallpic/");

                    if (FileUpload3.HasFile && !settingcms.IsAttachmentFileName(FileUpload3.FileName))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }

                    if (FileUpload1.HasFile)
                    {
                        SmallPic = "P_" + DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString() +
                            DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload1.FileName);
                        if (!settingcms.IsImageFileName(SmallPic))
                        {
                            ShowMessage("بروز خطا", MessageType.Error);
                            return;
                        }

                        if (Ch_Resize.Checked == true)
                        {
                            if (txb_NewImgW.Text == string.Empty)
                            {
                                ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", MessageType.Error);
                                return;
                            }

                            BigPic = "PLP_" + SmallPic;
                            FileUpload1.SaveAs(Server.MapPath("../smallpic/") + BigPic);
                            System.Drawing.Image Img = System.Drawing.Image.FromFile(SaveLocation + BigPic);
                            System.Drawing.Image newImage = null;
                            ImgResize IMGR = new ImgResize();
                            newImage = IMGR.ConstrainProportions(Img, Convert.ToInt32(txb_NewImgW.Text), Dimensions.Width);
                            newImage.Save(SaveLocation + SmallPic, System.Drawing.Imaging.ImageFormat.Jpeg);
                            newImage.Dispose();
                        }
                        else
                        {
                            FileUpload1.SaveAs(Server.MapPath("../smallpic/") + SmallPic);
                            BigPic = SmallPic;
                        }
                    }

                    // Either "nofile" or a name loaded by SetEdit; a new upload replaces it.
                    String FileAttached = lbl_HidAttach.Text;
                    if (FileUpload3.HasFile)
                    {
                        FileAttached = DateTime.Now.DayOfYear.ToString() +
                            DateTime.Now.Millisecond.ToString() + DateTime.Now.Minute.ToString() +
                            "_" + System.IO.Path.GetFileName(FileUpload3.FileName);
                        FileUpload3.SaveAs(Server.MapPath("../files/") + FileAttached);
                    }

                    if (txb_VisitCount.Text == string.Empty)
                        txb_VisitCount.Text = "10";

                    int taxid = Convert.ToInt32(drp_TAX.SelectedValue);

                    // The return value is not used here; the product keeps HiddenField_ID, which
                    // then keys its custom properties.
                    ProdClass.Insert_Update(Convert.ToInt64(txb_PPPrice.Text), DateTime.Now,
                        FileAttached, HiddenField_Guid.Value, txb_PSmallDesc.Text, 0, DateTime.Now,
                        Convert.ToInt32(CurrentLangAdmin), txb_PStoreCode.Text, 0, txb_Guid.Text, 0,
                        txb_PFamily.Text, "", BigPic, PersianDate, "", txb_PName.Text, SmallPic,
                        Drp_Brands.SelectedValue, Convert.ToInt32(ch_Active.Checked), Convert.ToInt32(Ch_Home.Checked),
                        Convert.ToInt32(ch_QtyCheck.Checked), RadEditor1.Html, 0,
                        Convert.ToInt32(txb_Qty.Text), txb_OldPrice.Text,
                    Convert.ToInt32(txb_Priority.Text), Convert.ToInt32(CH_Selected.Checked), Convert.ToInt32(ch_Special.Checked),
                    txb_Description.Text, txb_Keyword.Text, txb_PostalLink.Text, "", Convert.ToInt32(Ch_SaleStatus.Checked),
                    taxid, Convert.ToInt64(HiddenField_ID.Value));

                    hf_P_PID.Value = HiddenField_ID.Value;
                    hf_P_GID.Value = HiddenField_Guid.Value;
                    submitDynamicTable();
                    ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);

                    BindNewsList();

                    formCleaner();
                    MultiView1.ActiveViewIndex = 1;
                }
                catch
                {
                    ShowMessage("بروز خطا", MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }
            }
        }

        /// <summary>
        /// Searches GUID in treeview
        /// </summary>
        /// <param name="NodeCollect">Node Collection</param>
        /// <returns>GUID</returns>
        private string GetGUid(TreeNodeCollection NodeCollect)
        {
            // Looks only at the given collection, without descending into children, and the last
            // checked node wins. It writes that node's group ID into HiddenField_Guid and returns
            // the node's text, or "" when none is checked.
            try
            {
                string strn = "";
                foreach (TreeNode ND in NodeCollect)
                {
                    if (ND.Checked)
                    {
                        HiddenField_Guid.Value = ND.NavigateUrl.Replace("../default.aspx?current=prodmanager&Sel=", "");
                        strn = ND.Text;
                    }
                }

                return strn;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Cleans Add/Edit form.
        /// </summary>
        private void formCleaner()
        {
            // Blanks the text fields and the editor, and gives numeric boxes starting values:
            // priority 1, price 0, visit count 100 and quantity 100. ch_Active and ch_QtyCheck
            // keep their state, and HiddenField_Guid is left alone so the current group survives.
            RadEditor1.Html = txb_PostalLink.Text = txb_Description.Text = txb_Keyword.Text =
                txb_Guid.Text = txb_OldPrice.Text = txb_PFamily.Text = txb_PName.Text =
                txb_PSmallDesc.Text = txb_PStoreCode.Text = "";
            Drp_Brands.SelectedIndex = 0;
            drp_TAX.SelectedIndex = 0;
            txb_Priority.Text = "1";
            txb_PPPrice.Text = "0";
            txb_VisitCount.Text = "100";
            txb_Qty.Text = "100";
            Ch_Home.Checked = CH_Selected.Checked = ch_Special.Checked = false;

            Ch_Resize.Checked = true;
            // Re-reads settings, so the resize width and the sale-status check go back to their
            // defaults.
            SetResizePicInfo();
            Img_Small.Visible = false;
            // The IDs and the mode are reset together, so the next save is an insert.
            HiddenField_GID_2.Value = HiddenField_ID.Value = HiddenField_ID_2.Value = "0";
            HiddenField_Mode.Value = "new";

            Hlink_Attach.Visible = false;
            lb_DeleteAttachFile.Visible = false;
        }
        #endregion
        #region Use General
        /// <summary>
        /// Rebinds the current group's list and shows it.
        /// </summary>
        protected void IB_ViewAll_Click(object sender, ImageClickEventArgs e)
        {
            try { BindNewsList(); MultiView1.ActiveViewIndex = 1; }
            catch { }
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            // The redirect drops any Sel value from the query string, so the next Page_Load has no
            // group and starts on view 5.
            try { Response.Redirect("?current=prodmanager"); }
            catch { }
        }
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to list mode, so paging and deletes rebind the group list rather than
                // the last search.
                HiddenField_GridMode.Value = "list";
                BindNewsList();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }

        /// <summary>
        /// Deletes the product in CommandArgument and rebinds the grid in its current mode. Both
        /// rebind methods catch their own errors, so the success message follows either way.
        /// </summary>
        protected void delnews(object sender, CommandEventArgs e)
        {
            try
            {
                ProdClass.Delete_ProdByID(Convert.ToInt64(e.CommandArgument));

                if (HiddenField_GridMode.Value == "search")
                {
                    lbl_ProdGName.Text = "جستجو";
                    BindNewsList_Search();
                }
                else BindNewsList();
                ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch
            {
            }
        }

        /// <summary>
        /// GridView paging needs the data bound again after PageIndex changes, and the mode picks
        /// the source. A mode that is neither value leaves the grid unbound for this request.
        /// </summary>
        protected void Grid_News_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_News.PageIndex = e.NewPageIndex;
            if (HiddenField_GridMode.Value == "list")
                BindNewsList();
            else if (HiddenField_GridMode.Value == "search")
                BindNewsList_Search();
        }

        /// <summary>
        /// Searches for the Txb_Search text in the current language. It hides the new-here button,
        /// since search results have no single group.
        /// </summary>
        private void BindNewsList_Search()
        {
            try
            {
                ImgBtn_NewProdHere.Visible = false;
                Grid_News.DataSource = ProdClass.Get_ProductsSearch(Txb_Search.Text, Convert.ToInt32(CurrentLangAdmin));
                Grid_News.DataBind();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
            }
        }
        protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
        {
            // Search mode is recorded first, so later paging and deletes repeat the search.
            HiddenField_GridMode.Value = "search";
            lbl_ProdGName.Text = "جستجو";
            BindNewsList_Search();
        }
        protected void ImageBtn_DelAll_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Counts deleted rows so the message can tell a delete from an empty selection. A
                // failed delete stops the loop, and no rebind or message follows.
                int cnter = 0;
                foreach (GridViewRow Rw in Grid_News.Rows)
                {
                    if (((CheckBox)Rw.Cells[0].FindControl("Ch_Select")).Checked == true)
                    {
                        string T1 = ((Label)Rw.Cells[0].FindControl("lbl_T1")).Text;
                        ProdClass.Delete_ProdByID(Convert.ToInt64(T1));
                        cnter++;
                    }
                }

                // Rebinding waits until after the loop because it replaces Grid_News.Rows.
                if (HiddenField_GridMode.Value == "search")
                {
                    lbl_ProdGName.Text = "جستجو";
                    BindNewsList_Search();
                }
                else
                    BindNewsList();
                if (cnter > 0)
                    ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
                else
                    ShowMessage("موردی انتخاب نشده است", MessageType.Warning);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the form after clearing it. formCleaner calls SetResizePicInfo as well, and no
        /// group or property table is set up here.
        /// </summary>
        protected void ImageBtn_New_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                SetResizePicInfo();
                formCleaner();
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }

        protected void ImageBtn_UpdateRow_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Writes each row's priority-box value to the product named in that row's lbl_T1
                // label. A non-numeric priority throws, shows the error message and skips the
                // remaining rows.
                foreach (GridViewRow Rw in Grid_News.Rows)
                {
                    string Txb = ((TextBox)Rw.Cells[2].FindControl("txb_Priority")).Text;
                    string T1 = ((Label)Rw.Cells[0].FindControl("lbl_T1")).Text;
                    ProdClass.Update_Priority(Convert.ToInt64(T1), Convert.ToInt32(Txb));
                    ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);

                    if (HiddenField_GridMode.Value == "list")
                        BindNewsList();
                    else if (HiddenField_GridMode.Value == "search")
                        BindNewsList_Search();
                }
            }
            catch
            {
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }
        #endregion

        /// <summary>
        /// Moves product HiddenField_ID_2 to the group picked in Drp_Parent, passing the group's
        /// text along with its ID.
        /// </summary>
        protected void Btn_UpdateGiD_Click(object sender, EventArgs e)
        {
            try
            {
                String GID = Drp_Parent.SelectedValue;
                if (GID == string.Empty)
                    ShowMessage("هیچ گروهی انتخاب نشده است", MessageType.Warning);
                else
                {
                    ProdClass.Update_ProductGUID(GID, Convert.ToInt64(HiddenField_ID_2.Value),
                        Drp_Parent.SelectedItem.Text);
                    ShowMessage("تغییر گروه با موفقیت انجام گردید", MessageType.FinalAction);
                    BindNewsList();
                    MultiView1.ActiveViewIndex = 1;
                }
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }

        protected void Btn_CancelGallery_Click(object sender, EventArgs e)
        {
            BindNewsList();
            // With a known group, returns to that group's product list; otherwise to view 5.
            if (HiddenField_Guid.Value != "0") MultiView1.ActiveViewIndex = 1;
            else MultiView1.ActiveViewIndex = 5;
        }

        /// <summary>
        /// Gallery Code Part
        /// </summary>

        protected void Btn_InsertGallery_Click(object sender, EventArgs e)
        {
            // Adds one picture to the gallery of product HiddenFieldPid_Gall. Unlike the product
            // picture, gallery uploads are always resized: the original is saved with an LG_
            // prefix and a copy scaled to txb_GallImgW with an SG_ prefix. A built name of
            // 45730ring.png gives LG_45730ring.png and SG_45730ring.png. The fixed 20 is passed to
            // Insert_NewProdGallery as it stands.
            try
            {
                string PicName = "nopic.png";

                string SaveLocation = Server.MapPath("../smallpic/");

                if (FileUpload4.HasFile)
                {
                    // The width is checked before any name is built, so an empty width writes
                    // nothing.
                    if (txb_GallImgW.Text == string.Empty)
                    {
                        ShowMessage("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", MessageType.Error);
                        return;
                    }

                    PicName = DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString() +
                        DateTime.Now.Minute.ToString() + System.IO.Path.GetFileName(FileUpload4.FileName);
                    if (!settingcms.IsImageFileName(PicName))
                    {
                        ShowMessage("بروز خطا", MessageType.Error);
                        return;
                    }

                    String LargePic = "LG_" + PicName;
                    String SmallPic = "SG_" + PicName;

                    FileUpload4.SaveAs(SaveLocation + LargePic);
                    System.Drawing.Image Img = System.Drawing.Image.FromFile(SaveLocation + LargePic);
                    System.Drawing.Image newImage = null;
                    ImgResize IMGR = new ImgResize();
                    newImage = IMGR.ConstrainProportions(Img, Convert.ToInt32(txb_GallImgW.Text), Dimensions.Width);
                    newImage.Save(SaveLocation + SmallPic, System.Drawing.Imaging.ImageFormat.Jpeg);
                    newImage.Dispose();

                    GallClass.Insert_NewProdGallery(SmallPic, txb_GallDesc.Text,
                        LargePic, Convert.ToInt64(HiddenFieldPid_Gall.Value), 20);

                    ShowMessage("عكس جدید با موفقیت به آلبوم تصاویر كالا اضافه گردید", MessageType.FinalAction);
                    BindGalleryDatalist(Convert.ToInt64(HiddenFieldPid_Gall.Value));
                }
                else
                {
                    // No file chosen: only a warning is shown, and nothing changes.
                    ShowMessage("لطفا ابتدا عكس جدید را انتخاب نمائید", MessageType.Warning);
                }
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
            }
        }

        /// <summary>
        /// Binds the gallery pictures of product PID. RepeatColumns is set after binding, and the
        /// DataList applies it when rendering; an invalid column count keeps the current value. The
        /// description box is then cleared for the next picture.
        /// </summary>
        private void BindGalleryDatalist(long PID)
        {
            try
            {
                GallTable = GallClass.Get_GallByProdID(PID);
                DataList_Gall.DataSource = GallTable;
                DataList_Gall.DataBind();
                try
                {
                    DataList_Gall.RepeatColumns = Convert.ToInt32(HiddenField_Count_Gall_Col.Value);
                }
                catch { }
                txb_GallDesc.Text = "";
            }
            catch
            {
            }
        }
        /// <summary>
        /// CommandArgument is the gallery picture's ID. Both files are removed before the database
        /// row, each in its own try, so a missing file does not block the row delete. The product
        /// ID used for rebinding comes from the row read before the delete.
        /// </summary>
        protected void Delete_Pic(object sender, CommandEventArgs e)
        {
            try
            {
                int PID = Convert.ToInt32(e.CommandArgument);
                GallTable = GallClass.Get_PiscByID(PID);

                if (GallTable.Rows.Count > 0)
                {
                    try
                    {
                        System.IO.File.Delete(Server.MapPath("../smallpic/" + GallTable.Rows[0]["SmallPic"].ToString()));
                    }
                    catch { }
                    try
                    {
                        System.IO.File.Delete(Server.MapPath("../smallpic/" + GallTable.Rows[0]["LargePic"].ToString()));
                    }
                    catch { }

                    GallClass.Delete_PiscByID(PID);
                    ShowMessage("عكس مورد نظر با موفقیت از آلبوم حذف گردید", MessageType.FinalAction);

                    BindGalleryDatalist(Convert.ToInt64(GallTable.Rows[0]["ProductID"]));
                }
            }
            catch (Exception Msg)
            {
                ShowMessage(Msg.Message, MessageType.Error);
            }
        }

        /// <summary>
        /// Opens the gallery view for the product in CommandArgument, headed by the product name
        /// and its group's menu text joined by a fixed phrase. An unknown product or group throws,
        /// giving an error and view 2.
        /// </summary>
        protected void SetGall(object sender, CommandEventArgs e)
        {
            try
            {
                HiddenFieldPid_Gall.Value = e.CommandArgument.ToString();
                DataTable dt = ProdClass.Get_ProductByID(Convert.ToInt64(HiddenFieldPid_Gall.Value),
                    Convert.ToInt32(CurrentLangAdmin));

                DataTable dt2 = MenuClass.GetMenuByID(Convert.ToInt32(CurrentLangAdmin),
                    Convert.ToInt32(dt.Rows[0]["ProductGuid"]));

                lbl_GallProdName.Text = dt.Rows[0]["Name"].ToString() + " در گروه " + dt2.Rows[0]["Text"].ToString();
                BindGalleryDatalist(Convert.ToInt64(HiddenFieldPid_Gall.Value));
                MultiView1.ActiveViewIndex = 4;
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }

        /// <summary>
        /// Redirects to the files page, putting the product ID read from the database into the
        /// query string.
        /// </summary>
        protected void SetGall2(object sender, CommandEventArgs e)
        {
            try
            {
                DataTable dt = ProdClass.Get_ProductByID(Convert.ToInt64(e.CommandArgument.ToString()),
                    Convert.ToInt32(CurrentLangAdmin));
                Response.Redirect("default.aspx?current=files&pdsfroddsfaid=" + dt.Rows[0]["ProductID"].ToString());

            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
                MultiView1.ActiveViewIndex = 2;
            }
        }
        /// <summary>
        /// Clears the stored attachment with a parameterized update on TProduct for product
        /// HiddenField_ID, then deletes the file named by Hlink_Attach under ~/files/; a failed
        /// file delete is ignored. On a database failure the catch only closes the connection, and
        /// no message is shown.
        /// </summary>
        protected void lb_DeleteAttachFile_Click(object sender, EventArgs e)
        {
            string ConnString = System.Configuration.ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnector.MySqlConnection objcon = new MySqlConnector.MySqlConnection(ConnString);
            try
            {
                String Qry = "update TProduct set AttachFile='nofile' where productid=@ProductID";
                MySqlConnector.MySqlCommand Cmd = new MySqlConnector.MySqlCommand(Qry, objcon);
                Cmd.Parameters.AddWithValue("@ProductID", Convert.ToInt64(HiddenField_ID.Value));
                objcon.Open();
                Cmd.ExecuteNonQuery();
                objcon.Close();

                try
                {
                    System.IO.File.Delete(Server.MapPath("~/files/" + Hlink_Attach.Text));
                }
                catch { }

                ShowMessage("حذف فایل پیوست با موفقیت انجام شد", MessageType.FinalAction);

                Hlink_Attach.Text = "ندارد";
                Hlink_Attach.NavigateUrl = "";
                lb_DeleteAttachFile.Visible = false;
                Hlink_Attach.Visible = false;
                // Setting the hidden name to "nofile" makes a later save write the cleared marker
                // instead of the old file name.
                lbl_HidAttach.Text = "nofile";
            }
            catch
            {
                objcon.Close();
            }
        }
        /// <summary>
        /// Opens a new-product form for the group whose list is shown. lbl_ProdGName, set by
        /// BindNewsList, becomes the group text, and the group ID is carried across formCleaner.
        /// Empty group text gives a warning and view 2; otherwise blank property controls are built
        /// for the group and the form is shown.
        /// </summary>
        protected void ImgBtn_NewProdHere_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                String GroupID = HiddenField_Guid.Value;
                HiddenField_GridMode.Value = "list";
                SetResizePicInfo();
                formCleaner();
                txb_Guid.Text = lbl_ProdGName.Text;
                HiddenField_Guid.Value = GroupID;
                hf_P_GID.Value = HiddenField_Guid.Value;
                hf_P_PID.Value = "0";
                CreateTable();

                if (txb_Guid.Text == string.Empty)
                {
                    ShowMessage("هیچ گروهی انتخاب نشده است", MessageType.Warning);
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    MultiView1.ActiveViewIndex = 0;
                }

                HiddenField_Mode.Value = "new";
            }
            catch
            {
            }
        }
    }
}
