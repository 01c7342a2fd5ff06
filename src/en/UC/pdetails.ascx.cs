/*
 * Renders a product detail page for the ID in the route value Sel and lets the visitor add that
 * product to the cart. On first load SetResizePicInfo stores gallery and suggestion column counts
 * in hidden fields; then setdetail_Prod fills labels, links, gallery, breadcrumb, meta tags and
 * suggestions from the product row. Values that later requests need are kept in controls: stock in
 * HiddenField_Qty, tax status in lbl_HidTax, product ID in lbl_HidProductID and HiddenField_PID,
 * and group ID in HiddenField_GID. The cart handlers read them, write a cart line and redirect to
 * the same URL. Most errors are swallowed, and a failure in setdetail_Prod redirects home.
 */
using System;
using System.Linq;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{
    public class pdetails : RAD.BaseClass.UnSecureForm
    {
        #region Globals

        protected Label lbl_nav;
        protected Label lbl_ProductName;
        protected Label lbl_HidProductID;
        protected Label lbl_HidTax;
        protected Label lbl_Visit;
        protected Image Img_Available;
        protected HyperLink HLink_Print;
        protected HyperLink Hlink_Request;
        protected HyperLink Hlink_Attach;
        protected Label lbl_PName;
        protected Label lbl_SmallDesc;
        protected Label lbl_Price;
        protected Panel Panel_Card;
        protected Label Label1;
        protected TextBox txb_Qty;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RangeValidator RangeValidator1;
        protected ImageButton Btn_AddToCart;
        protected Label lbl_PostalLink;
        protected Image Img_LargeImage;
        protected Label lbl_LargeImg;
        protected HiddenField HiddenField_Count_Gall_Col;
        protected HiddenField HiddenField_SG_Col;
        protected HiddenField HiddenField_Qty;
        protected Label lbl_CommentLong;
        protected DataList DataList_Gall;
        protected MultiView MultiView2;
        protected View View6;
        protected DataList DataList2;
        protected View View7;
        protected HiddenField HiddenField1;
        protected HiddenField HiddenField2;
        protected HtmlTable TblProperty;
        protected HiddenField HiddenField_PID;
        protected HiddenField HiddenField_GID;

        /// <summary>
        /// Holds the current product row, then is overwritten with the suggestion list in
        /// getSuggestionProds.
        /// </summary>
        DataTable ProdTable;
        DataTable GallTable;
        /// <summary>
        /// Scratch table shared by the breadcrumb helpers; each menu lookup replaces it.
        /// </summary>
        DataTable dt;

        Product ProdClass = new Product();
        ProdVisit VisitClass = new ProdVisit();
        Card CardClass = new Card();
        SettEshop SettClass = new SettEshop();
        ProdGall GallClass = new ProdGall();
        TCatg CatgClass = new TCatg();
        TProperties classTProperty = new TProperties();
        TMenu MenuClass = new TMenu();
        TFile fileClass = new TFile();

        #endregion

        #region Load

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    SetResizePicInfo();
                    // With no Sel value there is no product to show, so the visitor is sent to the
                    // language's home page.
                    if (this.Page.RouteData.Values["Sel"] != null)
                    {
                        Int64 PID = Convert.ToInt64(this.Page.RouteData.Values["Sel"]);
                        setdetail_Prod(PID);
                    }
                    else Response.Redirect("/" + getLanguage() + "/home");
                }

            }
            catch { }
        }

        /// <summary>
        /// Adds one row per property of the product's group to TblProperty, showing each property
        /// title with its value for this product. Product and group IDs come from hidden fields
        /// that setdetail_Prod fills, so those must be set first. An empty or non-numeric field
        /// makes Convert throw, and this method does not catch it.
        /// </summary>
        public void CreateTable()
        {
            Int64 PV;
            PV = Convert.ToInt64(HiddenField_PID.Value);
            int GID;
            GID = Convert.ToInt32(HiddenField_GID.Value);
            // This local dt hides the shared field of the same name, so breadcrumb state is not
            // touched.
            DataTable dt = classTProperty.Select_AllbyGiveGroupID(GID, getLanguageID());
            int count = dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                HtmlTableRow htr = new HtmlTableRow();
                HtmlTableCell htc1 = new HtmlTableCell();
                HtmlTableCell htc2 = new HtmlTableCell();
                // Special title
                Label l1 = new Label();
                l1.Text = dt.Rows[i]["Special"].ToString();
                htc2.Style.Add(HtmlTextWriterStyle.Width, "25%");
                htc2.Style.Add(HtmlTextWriterStyle.BorderStyle, "none");
                htc2.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
                htc2.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                htc2.Style.Add(HtmlTextWriterStyle.BackgroundColor,"#ebebeb");
                htc1.Style.Add(HtmlTextWriterStyle.Width, "75%");
                htc1.Style.Add(HtmlTextWriterStyle.BorderStyle, "none");
                htc1.Style.Add(HtmlTextWriterStyle.BorderColor, "black");
                htc1.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                htc1.Style.Add(HtmlTextWriterStyle.BackgroundImage, "url(/en/images/bgg.gif)");
                // Value
                Label l2 = new Label();
                // The index prefix keeps the IDs distinct within the table, e.g. 0_Special and
                // 1_Special.
                l2.ID = i + "_Special";
                try
                {
                    // Type 3 properties hold a boolean, shown as one of two fixed words; every
                    // other type shows the stored value text as it is.
                    if (dt.Rows[i]["Type"].ToString() == "3")
                    {
                        if (Convert.ToBoolean(classTProperty.Get_DropDownListSelectedValue(Convert.ToInt32(dt.Rows[i]["ID"]), PV)))
                            l2.Text = "دارد";
                        else
                            l2.Text = "ندارد";
                    }
                    else
                        l2.Text = classTProperty.Get_DropDownListSelectedValue(Convert.ToInt32(dt.Rows[i]["ID"]), PV);
                }
                catch
                {
                    // A failed lookup or boolean conversion blanks just this value, so the rest of
                    // the table still builds.
                    l2.Text = "";
                }
                htc1.Controls.Add(l1);
                htc2.Controls.Add(l2);
                htr.Cells.Add(htc1);
                htr.Cells.Add(htc2);
                TblProperty.Rows.Add(htr);
            }
        }
        /// <summary>
        /// Copies the gallery column count from the first settings row; the suggestion column count
        /// is always 3. If settings come back empty, the gallery field stays empty and
        /// BindGalleryDatalist later falls back to 4 columns.
        /// </summary>
        private void SetResizePicInfo()
        {
            try
            {
                DataTable dt = SettClass.Get_Items(this.getLanguageID());
                if (dt.Rows.Count > 0)
                {
                    HiddenField_Count_Gall_Col.Value = dt.Rows[0]["ProdGallColCount"].ToString();
                    HiddenField_SG_Col.Value = "3";
                }
            }
            catch
            {
                // On any error both fields get defaults: 4 gallery columns and 3 suggestion
                // columns.
                HiddenField_Count_Gall_Col.Value = "4";
                HiddenField_SG_Col.Value = "3";
            }
        }

        /// <summary>
        /// Adds the shown product with the typed quantity to the current user's cart. Quantity is
        /// checked against stock before any database write; price, picture and name are read again
        /// from the product, and tax status comes from lbl_HidTax as set at load. A non-numeric
        /// quantity throws, and the empty catch ends the click with no message.
        /// </summary>
        protected void Btn_AddToCart_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                ClsDate date = new ClsDate();
                string Pdate = date.GetPersianDate();
                // Asking for more than the stock saved at load is refused: 5 against a stock of 3
                // warns and returns, while 3 against 3 goes through.
                if (Convert.ToInt32(txb_Qty.Text) > Convert.ToInt32(HiddenField_Qty.Value))
                {
                    ShowMessage("تعداد وارد شده از موجودی فعلی کالا بیشتر میباشد ، لطفا تعداد کمتری را انتخاب نمائید", RAD.BaseClass.MessageType.Warning);
                    return;
                }
                DataTable dt = ProdClass.Get_ProductByID(Convert.ToInt64(lbl_HidProductID.Text), getLanguageID());
                CardClass.Insert_Update(Convert.ToInt64(dt.Rows[0]["PPrice"]), 0, Convert.ToInt64(lbl_HidProductID.Text), getLanguageID(), Pdate,
                GetCurrentUserID(), dt.Rows[0]["smallpic"].ToString(), Convert.ToInt32(txb_Qty.Text), DateTime.Now, dt.Rows[0]["Name"].ToString(), 0, 0, -1, Convert.ToInt32(lbl_HidTax.Text));
                // Reloading the same URL shows the updated cart and keeps a browser refresh from
                // posting the click again.
                Response.Redirect(Request.Url.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Returns price HTML: the current price with a rial label, preceded by the old price
        /// struck through when that is positive. For pprice 12000 and oldprice "15000", the struck
        /// 15000 comes first, then 12000. A price of zero or less gives an empty string, and so
        /// does any conversion error, which then hides the current price too.
        /// </summary>
        public string GetPrice(Int64 pprice, string oldprice)
        {
            try
            {
                ClsDate date = new ClsDate();
                string ret = "";
                if (pprice > 0)
                {
                    ret = "<br/><span class=Price>" + date.ChangeStringToMoneyFa(pprice.ToString()) + " ریال</span><br/><br/>";
                    if (oldprice != "" && oldprice != null)
                    {
                        if (Convert.ToInt32(oldprice) > 0)
                        {
                            ret = "<strike class=OldPrice>" + date.ChangeStringToMoneyFa(oldprice) + " ریال</strike>" + ret;
                        }
                    }
                    return ret;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Decides whether the cart panel shows. SaleStatus must be 1, and when CheckCount is 1 the
        /// stock must also be above zero. E.g. (1, 0, 1) gives false, (1, 0, 0) gives true and (2,
        /// 5, 0) gives false.
        /// </summary>
        public bool GetCardVis(int salestatus , int currentcout, int checkcount)
        {
            try
            {
                if (salestatus == 1)
                {
                    if (checkcount == 1)
                    {
                        if (currentcout > 0)
                            return true;
                        else
                            return false;
                    }
                    else
                        return true;
                }
                else
                    return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Fills the page from one product ID; any exception anywhere, including a missing visit or
        /// product row, redirects home.
        /// </summary>
        private void setdetail_Prod(Int64 PID)
        {
            try
            {
                lbl_HidProductID.Text = PID.ToString();
                Hlink_Request.NavigateUrl = "../Request.aspx?ProdCode=" + PID.ToString();
                Hlink_Request.Target = "_blank"; Hlink_Request.Visible = false;
                HLink_Print.NavigateUrl = "../ProductPrint.aspx?ProdCode=" + PID.ToString();
                HLink_Print.Target = "_blank";
                // Rows[0] throws when no visit row exists, which ends in the redirect home.
                DataRow dr = VisitClass.Get_VisitByProdID(PID).Rows[0];
                lbl_Visit.Text = dr["VisitCount"].ToString();
                ProdTable = ProdClass.Get_ProductByID(PID, this.getLanguageID());
                lbl_ProductName.Text = lbl_PName.Text = ProdTable.Rows[0]["Name"].ToString();
                lbl_SmallDesc.Text = ProdTable.Rows[0]["SmallDesc"].ToString();
                lbl_Price.Text = GetPrice(Convert.ToInt64(ProdTable.Rows[0]["PPrice"]), ProdTable.Rows[0]["OldPrice"].ToString());
                // The cart panel and the availability image share one result, so both show or both
                // hide.
                Panel_Card.Visible = Img_Available.Visible = GetCardVis(Convert.ToInt32(ProdTable.Rows[0]["SaleStatus"]), Convert.ToInt32(ProdTable.Rows[0]["CurrentCount"]), Convert.ToInt32(ProdTable.Rows[0]["CheckCount"]));
                // Stock is kept in a hidden field so Btn_AddToCart_Click can check the quantity on
                // postback without reading it again.
                HiddenField_Qty.Value = ProdTable.Rows[0]["CurrentCount"].ToString();
                // The value "nofile" marks a product without an attachment, and its link is then
                // hidden.
                if (ProdTable.Rows[0]["AttachFile"].ToString() != "nofile")
                {
                    Hlink_Attach.NavigateUrl = "/files/" + ProdTable.Rows[0]["AttachFile"].ToString();
                    Hlink_Attach.Target = "_blank";
                    Hlink_Attach.ToolTip = "Download Attachment";
                }
                else
                {
                    Hlink_Attach.Text = "";
                    Hlink_Attach.ImageUrl = "/en/images/attach.png";
                    Hlink_Attach.ToolTip = "No Attachment Found";
                    Hlink_Attach.Visible = false;
                }
                if (ProdTable.Rows[0]["PostalLink1"].ToString() != string.Empty)
                    lbl_PostalLink.Text = "<br/><a href='" + ProdTable.Rows[0]["PostalLink1"].ToString() + "' target=_blank><img src='/en/images/postalbuy.png' border=0  /></a>";
                lbl_CommentLong.Text = ProdTable.Rows[0]["Comment"].ToString();
                Img_LargeImage.ImageUrl = "/smallpic/" + ProdTable.Rows[0]["smallpic"].ToString();
                try
                {
                    // Tax status comes from the category row named by TaxId; if that lookup fails,
                    // the tax is stored as 0.
                    lbl_HidTax.Text = CatgClass.SelectById(Convert.ToInt32(ProdTable.Rows[0]["TaxId"])).Rows[0]["Status"].ToString();
                }
                catch { lbl_HidTax.Text = "0"; }
                lbl_LargeImg.Text = "<br /><a href='/smallpic/" + ProdTable.Rows[0]["largepic"].ToString() + "' rel='example4' ><img src='/en/images/zoom.png' border=0  /></a>";
                // Stores the raw route text rather than the parsed PID; CreateTable parses it
                // back.
                HiddenField_PID.Value = this.Page.RouteData.Values["Sel"].ToString();
                // ProductGuID serves both as the first menu ID for the breadcrumb and as the
                // property group ID for CreateTable.
                HiddenField_GID.Value = ProdTable.Rows[0]["ProductGuID"].ToString();
                setNav(HiddenField_GID.Value);
                BindGalleryDatalist(PID);

                this.Page.Title = lbl_ProductName.Text;
                // Advanced SEO
                MetaDateTimeNow();
                MetaCustomDescription(ProdTable.Rows[0]["Description"].ToString());
                MetaCustomKeywords(ProdTable.Rows[0]["Keyword"].ToString());
                // Runs last because getSuggestionProds overwrites ProdTable; the ID and GuID
                // arguments are read before that happens.
                getSuggestionProds(Convert.ToInt64(ProdTable.Rows[0]["ProductID"]), ProdTable.Rows[0]["ProductGuID"].ToString());
            }
            catch 
            {
                Response.Redirect("/" + getLanguage() + "/home");
            }
        }

        #endregion

        #region Binds

        private void BindGalleryDatalist(Int64 PID)
        {
            try
            {
                // Only a non-empty gallery is bound; with no rows the gallery list is left
                // unbound.
                GallTable = GallClass.Get_GallByProdID(PID);
                if (GallTable.Rows.Count > 0)
                {
                    DataList_Gall.DataSource = GallTable;
                    DataList_Gall.DataBind();
                    try
                    {
                        // Uses the column count from SetResizePicInfo; a missing or non-numeric
                        // value falls back to 4.
                        DataList_Gall.RepeatColumns = Convert.ToInt32(HiddenField_Count_Gall_Col.Value);
                    }
                    catch
                    {
                        DataList_Gall.RepeatColumns = 4;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Fetches suggestions by GuID and product ID. It switches MultiView2 to the list view when
        /// any come back and to view 1 otherwise. Unlike the other methods, an error here is shown
        /// to the user through ShowMessage.
        /// </summary>
        private void getSuggestionProds(Int64 PID, string ProdGuID)
        {
            try
            {
                ProdTable = ProdClass.Sel_Suggest_Products(ProdGuID, PID, this.getLanguageID());
                if (ProdTable.Rows.Count > 0)
                {
                    // Set View and DataBind control
                    MultiView2.ActiveViewIndex = 0;
                    DataList2.DataSource = ProdTable;
                    DataList2.DataBind();
                    try
                    {
                        // A non-numeric column value falls back to 3.
                        DataList2.RepeatColumns = Convert.ToInt32(HiddenField_SG_Col.Value);
                    }
                    catch
                    {
                        DataList2.RepeatColumns = 3;
                    }
                }
                else
                {
                    // Set View
                    MultiView2.ActiveViewIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);
            }
        }

        #endregion

        #region Card

        /// <summary>
        /// Command handler that adds one unit of the product whose ID is in CommandArgument. Unlike
        /// Btn_AddToCart_Click it does no stock check, and it looks up the tax status itself,
        /// defaulting to 0 when that fails.
        /// </summary>
        protected void AddCard(object sender, CommandEventArgs e)
        {
            try
            {
                ClsDate date = new ClsDate();
                string Pdate = date.GetPersianDate();
                DataTable dt = ProdClass.Get_ProductByID(Convert.ToInt64(e.CommandArgument), getLanguageID());
                int tt = 0;
                try
                {
                    tt = Convert.ToInt32(CatgClass.SelectById(Convert.ToInt32(dt.Rows[0]["TaxId"])).Rows[0]["Status"].ToString());
                }
                catch { }
                CardClass.Insert_Update(Convert.ToInt64(dt.Rows[0]["PPrice"]), 0, Convert.ToInt64(e.CommandArgument), getLanguageID(), Pdate,
                    GetCurrentUserID(), dt.Rows[0]["smallpic"].ToString(), 1, DateTime.Now, dt.Rows[0]["Name"].ToString(), 0, 0, -1 , tt);
                // Reloads the same URL so the cart change shows.
                Response.Redirect(Request.Url.ToString());
            }
            catch { }
        }

        #endregion

        #region Grid

        protected void Grid_Files_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Only data rows get the row class; header, footer and pager rows keep their own.
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        #endregion

        #region Menus

        /// <summary>
        /// Builds the breadcrumb by walking menu parents from the given ID until a parent of 0,
        /// then adds the home link. Each step prepends, so the text reads from home down to the
        /// product's menu. For ID 12 with parent 5, whose parent is 0, the result is Home &gt; 5
        /// &gt; 12. A non-numeric ID leaves only the home link.
        /// </summary>
        private void setNav(string ProductGUID)
        {
            try
            {
                if (!IsPostBack)
                {
                    // add product
                    int id = Convert.ToInt32(ProductGUID);
                    // add other items
                    while (id != 0)
                    {
                        id = addNavItem(id);
                    }
                    // add home
                    addHomeNavItem();
                }
                
            }
            catch
            {
                addHomeNavItem();
            }
        }

        private void addHomeNavItem()
        {
            // The first menu item of type 101 becomes the home link at the front of the trail;
            // Rows[0] throws if there is none.
            dt = MenuClass.GetAllItemsByType(getLanguageID(), 101).Tables[0];
            this.lbl_nav.Text = string.Format("<a href='/" + getLanguage() + "/Url/{0}'>{1}</a>", dt.Rows[0]["MenuID"].ToString(), dt.Rows[0]["Text"].ToString()) + this.lbl_nav.Text;
        }

        private void addOtherItem(string PageName)
        {
            // Prepends a link to the route's current value, labelled with PageName.
            this.lbl_nav.Text = string.Format(" > <a href='/" + getLanguage() + "/{0}'>{1}</a>", Page.RouteData.Values ["current"].ToString(), PageName) + lbl_nav.Text;
        }

        /// <summary>
        /// Prepends a link for one menu item and returns its ParentID for the next step. Type 101
        /// items get no link here, since addHomeNavItem adds the home link. Any failure returns 0,
        /// which ends the walk in setNav.
        /// </summary>
        private int addNavItem(int SelID)
        {
            try
            {
                dt = MenuClass.GetMenuByID(getLanguageID(), SelID);
                if (dt.Rows[0]["type"].ToString() != "101")
                    this.lbl_nav.Text = string.Format(" > <a href='/" + getLanguage() + "/Url/{0}'>{1}</a>", dt.Rows[0]["MenuID"].ToString(), dt.Rows[0]["Text"].ToString()) + this.lbl_nav.Text;
                return Convert.ToInt32(dt.Rows[0]["ParentID"]);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

    }
}
