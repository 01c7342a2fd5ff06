using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using MySqlConnector;
using System.Data;
using System.Configuration;
using RAD.BaseClass;
using System.Web.UI.WebControls.WebParts;
namespace RAD.en.UC
{
    /// <summary>
    /// Lists products for a menu module or, when Sel starts with "br-", for a brand. Paging comes
    /// from the pages route value and sorting from DropDownList1.
    /// </summary>
    public class viewprod : UnSecureForm
    {
        protected Label lbl_nav;
        protected Label lbl_Title;
        protected MultiView MultiView1;
        protected View View1;
        protected DataList DataList_01;
        protected Label lbl_PagerText;
        protected Label lbl_Pages;
        protected Label lbl_P1;
        protected Label lbl_P2;
        protected Label lbl_PageCount;
        protected TextBox txb_PCount;
        protected View View2;
        protected Label lbl_SubMenus;
        protected DataList DataList1;
        protected HiddenField HiddenField_Count_Gall_Col;
        protected HiddenField HiddenField_GUid;
        protected DropDownList DropDownList1;
        Product ProdClass = new Product();
        SettEshop SettClass = new SettEshop();
        Card CardClass = new Card();
        Company CompClass = new Company();
        TMenu MenuClass = new TMenu();
        TCatg CatgClass = new TCatg();
        DataTable dt;

        #region ############################# Events ################################
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here. SetResizePicInfo fills the column field, setPagingItems sets
                // lbl_P1, and SetMetaData sets Page.Title, all before SetProds reads or appends to
                // them.
                if (!IsPostBack)
                {
                    SetResizePicInfo();
                    setPagingItems();
                    SetMetaData();
                    SetProds();
                    SetSubMenus();
                    setNav();
                }
            }
            catch { }
        }

        #endregion ############################# Events ################################
        #region ############################# Functions ################################

        private void SetMetaData()
        {
            try
            {
                DataTable dt = CompClass.Get_Items(getLanguageID());
                if (dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch { }
        }

        private void SetSubMenus()
        {
            try
            {
                DataTable Mydt = MenuClass.GetParentItemsByPermission(getLanguageID(), GetCurrentUserRole(), Convert.ToInt32(this.Page.RouteData.Values["Sel"])).Tables[0];
                if (Mydt.Rows.Count > 0)
                {
                    DataList1.DataSource = Mydt;
                    DataList1.DataBind();
                }
            }
            catch { }
        }

        private void SetResizePicInfo()
        {
            try
            {
                DataTable dtt = SettClass.Get_Items(getLanguageID());
                if (dtt.Rows.Count > 0)
                {
                    HiddenField_Count_Gall_Col.Value = dtt.Rows[0]["ProdColumnList"].ToString();
                }
            }
            catch
            {
                // The 3-column fallback matches the one SetProds uses when the value does not
                // parse. With no settings row, the field keeps its markup value.
                HiddenField_Count_Gall_Col.Value = "3";
            }
        }

        /// <summary>
        /// Builds one link per page. The page count is Count / PagingCount rounded up, so 23
        /// products at 10 per page give 3 pages.
        /// </summary>
        private void SetPagerLabel( int Count)
        {
            try
            {
                // For brand routes the "br-" prefix is stripped before parsing. A non-numeric
                // remainder throws, and no pager is built.
                String Str = this.Page.RouteData.Values["Sel"].ToString().Replace("br-", "");
                Int64 Guid=Convert.ToInt64(Str);
                HiddenField_GUid.Value = Guid.ToString();
                int MaxNoOfPages,Sec=0;
                try
                {
                    // The sort index is carried in each page link, so moving between pages keeps
                    // the chosen order.
                    Sec = DropDownList1.SelectedIndex;
                }
                catch { }
                // A page size of zero or a non-numeric one throws on the modulo or the parse, and
                // the pager is skipped.
                int PagingCount = Convert.ToInt32(txb_PCount.Text);
                float Mod = Count % PagingCount;
                if (Mod > 0)
                    MaxNoOfPages = (Count / PagingCount) + 1;
                else
                    MaxNoOfPages = Count / PagingCount;
                lbl_Pages.Text = "";
                String Guid2 = HiddenField_GUid.Value;
                // Brand links keep the full "br-" value so the next page routes back to the brand
                // list.
                if(this.Page.RouteData.Values["Sel"].ToString().Contains("br-"))
                    Guid2 = this.Page.RouteData.Values["Sel"].ToString();
                for (int i = 1; i <= MaxNoOfPages; i++)
                {
                    if (Convert.ToInt32(this.Page.RouteData.Values["pages"]) == i)
                        lbl_Pages.Text += "<a href=/en/viewprod/" + Guid2 + "/" + i.ToString() + "/"+Sec+">" + "<b><font color=#F6ACBB>" + i.ToString() + "</font></b></a>";
                    else
                        lbl_Pages.Text += "<a href=/en/viewprod/" + Guid2 + "/" + i.ToString() + "/" + Sec + ">" + i.ToString() + "</a>";
                    lbl_Pages.Text += "&nbsp;&nbsp;";
                }
            }
            catch { }
        }

        private void setPagingItems()
        {
            try
            {
                lbl_P1.Text = "0";
                if (this.Page.RouteData.Values["pages"] != null)
                {
                    // lbl_P1 holds the zero-based start row: page 3 at 10 per page gives (3 - 1) *
                    // 10 = 20. With no pages value it stays 0.
                    int NewPage = Convert.ToInt32(this.Page.RouteData.Values["pages"]) - 1;
                    NewPage = NewPage * Convert.ToInt32(txb_PCount.Text);
                    lbl_P1.Text = NewPage.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// One batch returns the page of products and the total count. They are read as table
        /// "tproduct" and table 1.
        /// </summary>
        private void SetProds()
        {
            string ConnectionString = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;

            MySqlConnection conn = new MySqlConnection(ConnectionString);
            try
            {
                String sql = "";
                String BrandID = null;
                // The route sort index applies only on first load, so a postback keeps the
                // dropdown choice.
                if(!IsPostBack && this.Page.RouteData.Values["sindex"]!=null)
                    DropDownList1.SelectedIndex = Convert.ToInt32(this.Page.RouteData.Values["sindex"]);
                // SelectedValue goes straight into ORDER BY, so every dropdown value must be a
                // TProduct column name.
                String sortField = DropDownList1.SelectedValue;
                // Route values are looked up case-insensitively, so "sel" and "Sel" read the same
                // key.
                if (this.Page.RouteData.Values["sel"] != null)
                {
                    if (this.Page.RouteData.Values["sel"].ToString().Contains("br-"))
                    {
                        BrandID = this.Page.RouteData.Values["sel"].ToString().Replace("br-", "").Replace(" ", "").Replace("-", "").Replace("delete", "").Replace(",", "").Replace("'", "").Replace("=", "").Replace("select", "").Replace("!", "").Replace("update", "");
                        sql = "SELECT * FROM TProduct WHERE Brand=@Brand and lang=" + getLanguageID() + " order by "+ sortField + " desc; " +
                                        " SELECT COUNT(ProductID) FROM TProduct WHERE Brand=@Brand and lang=" + getLanguageID();
                        TBrands Brnd = new TBrands();
                        // BrandID must also parse as Int32 here; otherwise the catch skips the
                        // whole list.
                        lbl_Title.Text = Brnd.Get_Brands_ByID(Convert.ToInt32(BrandID)).Rows[0]["Name"].ToString();
                    }
                    else
                    {
                        // A non-brand Sel must parse as Int32. It is matched against ProductGuID
                        // and names the title from the menu item.
                        int ModuleID = Convert.ToInt32(this.Page.RouteData.Values["sel"]);
                        sql = "SELECT * FROM TProduct WHERE ProductGuID='" + ModuleID + "' order by " + sortField + " desc; " +
                                      " SELECT COUNT(ProductID) FROM TProduct WHERE ProductGuID='" + ModuleID + "'";

                        lbl_Title.Text = MenuClass.GetMenuByID(getLanguageID(), ModuleID).Rows[0]["Text"].ToString();
                    }
                    Page.Title += " | " + lbl_Title.Text;
                }
                // With no sel value the query stays empty and the empty-result view is shown.
                if (sql != string.Empty)
                {
                    conn.Open();
                    MySqlDataAdapter dataAdapter = new MySqlDataAdapter(sql, conn);
                    if (BrandID != null)
                        dataAdapter.SelectCommand.Parameters.AddWithValue("@Brand", BrandID);
                    DataSet ds = new DataSet();
                    int StartRow = int.Parse(lbl_P1.Text);
                    int PageSize = int.Parse(txb_PCount.Text);
                    // Start and max records apply to the first result set only. StartRow 20 with
                    // PageSize 10 loads rows 20 to 29 into "tproduct", while the count arrives
                    // unpaged in table 1.
                    dataAdapter.Fill(ds, StartRow, PageSize, "tproduct");
                    lbl_PageCount.Text = ds.Tables["tproduct"].Rows.Count.ToString();
                    // The pager is driven by the total count, not by the paged row count.
                    SetPagerLabel(Convert.ToInt32(ds.Tables[1].Rows[0][0]));
                    DataList_01.DataSource = ds.Tables["tproduct"].DefaultView;
                    DataList_01.DataBind();
                    conn.Close();
                    if (ds.Tables["tproduct"].Rows.Count > 0)
                    {
                        MultiView1.ActiveViewIndex = 0;

                    }
                    else
                        MultiView1.ActiveViewIndex = 1;
                    try
                    {
                        DataList_01.RepeatColumns = Convert.ToInt32(HiddenField_Count_Gall_Col.Value);
                    }
                    catch
                    {
                        DataList_01.RepeatColumns = 3;
                    }
                }
                else
                    MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
                // A failure after Open still closes the connection here.
                conn.Close();
            }
        }

        #endregion ############################# Functions ################################
        #region ############################# Methods ################################

        /// <summary>
        /// CommandArgument must be the product ID as Int64. A failed tax-status lookup leaves
        /// IsTaxable at 0 and does not stop the add.
        /// </summary>
        protected void AddCard(object sender, CommandEventArgs e)
        {
            try
            {
                ClsDate date = new ClsDate();
                string Cdate = date.GetPersianDate();
                DataTable dt = ProdClass.Get_ProductByID(Convert.ToInt64(e.CommandArgument), getLanguageID());
                int IsTaxable = 0;
                try
                {
                    IsTaxable = Convert.ToInt32(CatgClass.SelectById(Convert.ToInt32(dt.Rows[0]["TaxId"])).Rows[0]["Status"].ToString());
                }
                catch { }
                CardClass.Insert_Update(Convert.ToInt64(dt.Rows[0]["PPrice"]), 0, Convert.ToInt64(e.CommandArgument), getLanguageID(), Cdate, GetCurrentUserID(), dt.Rows[0]["smallpic"].ToString(), 1, System.DateTime.Now, dt.Rows[0]["Name"].ToString(), 0, 0, -1, IsTaxable);
                // Reloading the same URL by GET means a browser refresh does not repeat the
                // command.
                Response.Redirect(Request.Url.ToString());
            }
            catch { }
        }
        #endregion ############################# Methods ################################
        #region ############################# Static Events ################################
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetProds();
        }
        
        #endregion ############################# Static Events ################################

        /// <summary>
        /// Walks from the selected menu item up through ParentID until 0, prepending each item,
        /// then prepends the home link. The trail reads home &gt; ... &gt; current.
        /// </summary>
        private void setNav()
        {
            try
            {
                if (!IsPostBack)
                {
                    if (this.Page.RouteData.Values["sel"] != null)
                    {
                        // A brand value such as "br-5" fails to parse, so the catch adds only the
                        // home link.
                        int SelId = Convert.ToInt32(this.Page.RouteData.Values["Sel"]);
                        // The loop stops when addNavItem returns 0, which it also returns on any
                        // lookup failure.
                        while (SelId != 0)
                        {
                            SelId = addNavItem(SelId);
                        }
                    }
                    else if (this.Page.RouteData.Values["current"] != null)
                    {
                        switch (this.Page.RouteData.Values["current"].ToString().ToLower())
                        {
                            case "buy":
                                addOtherItem("سوابق خرید ");
                                break;
                        }
                    }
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
            // Type 101 is the home type; the url control also maps 101 to home.
            dt = MenuClass.GetAllItemsByType(getLanguageID(), 101).Tables[0];
            lbl_nav.Text = string.Format("<a href='/en/Url/{0}'>{1}</a>", dt.Rows[0]["MenuID"].ToString(), dt.Rows[0]["Text"].ToString()) + lbl_nav.Text;
        }

        private void addOtherItem(string PageName)
        {
            lbl_nav.Text = string.Format(" > <a href='/en/{0}'>{1}</a>", this.Page.RouteData.Values["current"].ToString(), PageName) + lbl_nav.Text;
        }

        private int addNavItem(int SelID)
        {
            try
            {
                dt = MenuClass.GetMenuByID(getLanguageID(), SelID);
                // Home-type items are skipped because addHomeNavItem adds the home link itself.
                if (dt.Rows[0]["type"].ToString() != "101")
                    lbl_nav.Text = string.Format(" > <a href='/en/Url/{0}'>{1}</a>", dt.Rows[0]["MenuID"].ToString(), dt.Rows[0]["Text"].ToString()) + lbl_nav.Text;
                return Convert.ToInt32(dt.Rows[0]["ParentID"]);
            }
            catch { return 0; }
        }
    }
}
