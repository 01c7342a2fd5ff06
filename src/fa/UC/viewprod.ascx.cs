using System;
using System.Data.SqlClient;
using MySqlConnector;
using System.Data;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    /// <summary>
    /// Summary description for viewprod
    /// </summary>
    public partial class viewprod : BaseClass.UnSecureForm
    {
        Product ProdClass = new Product();
        SettEshop SettClass = new SettEshop();
        Card CardClass = new Card();
        Company CompClass = new Company();
        TMenu MenuClass = new TMenu();
        TCatg CatgClass = new TCatg();
        private DataTable dt;

        /// <summary>
        /// Setup runs only on the first request, and the order matters. SetResizePicInfo fills the
        /// column count that SetProds reads, setPagingItems sets the start row that SetProds reads,
        /// and SetMetaData sets the title that SetProds appends to. Any exception is swallowed
        /// here, so the steps after a failing one are skipped.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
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
            catch
            {
            }
        }

        private void SetMetaData()
        {
            try
            {
                // Only the first row is used. With no rows, the title and meta tags are left as
                // they were.
                DataTable dt = CompClass.Get_Items(getLanguageID());
                if (dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();

                    //Robots
                    MetaRobots();

                    // Title
                    Page.Title = dt.Rows[0]["PageTitle"].ToString();

                    //Description
                    MetaCustomDescription(dt.Rows[0]["Description"].ToString());

                    //Keywords
                    MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }

            }
            catch
            {
            }

        }

        private void SetSubMenus()
        {
            try
            {
                // Convert.ToInt32 turns a missing "Sel" into 0. A "br-" brand value throws
                // instead, and the catch leaves DataList1 unbound.
                DataTable dt = MenuClass.GetParentItemsByPermission(getLanguageID(), GetCurrentUserRole(), Convert.ToInt32(Page.RouteData.Values["Sel"])).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataList1.DataSource = dt;
                    DataList1.DataBind();
                }
            }
            catch
            {
            }
        }
        private void SetResizePicInfo()
        {
            try
            {
                DataTable dt = SettClass.Get_Items(getLanguageID());
                if (dt.Rows.Count > 0)
                {
                    HiddenField_Count_Gall_Col.Value = dt.Rows[0]["ProdColumnList"].ToString();
                }
            }
            catch
            {
                // This fallback applies only on an exception. With no settings row, the field
                // keeps its markup value.
                HiddenField_Count_Gall_Col.Value = "3";
            }
        }

        /// <summary>
        /// Builds one link per page from the total row count. For example, Count 25 with 10 per
        /// page gives 25 % 10 = 5 &gt; 0, so 3 pages. Count 0 gives no links. A page size of 0
        /// throws, and the label keeps its old text.
        /// </summary>
        private void SetPagerLabel(int Count)
        {
            try
            {
                // "Sel" must be numeric once "br-" is removed, or no pager is built at all.
                string a = Page.RouteData.Values["Sel"].ToString().Replace("br-", "");
                long BrandID = Convert.ToInt64(a);
                HiddenField_GUid.Value = BrandID.ToString();

                int Counts;

                int Pcount = Convert.ToInt32(txb_PCount.Text);
                float RetVal = Count % Pcount;

                if (RetVal > 0) Counts = (Count / Pcount) + 1; else Counts = Count / Pcount;

                lbl_Pages.Text = "";
                string link = HiddenField_GUid.Value;
                // Brand routes keep their "br-" form in the link so it leads back to the brand
                // branch of SetProds.
                if (Page.RouteData.Values["Sel"].ToString().Contains("br-")) link = Page.RouteData.Values["Sel"].ToString();

                for (int i = 1; i <= Counts; i++)
                {
                    // Each link carries the page number and the sort index, which SetProds reads
                    // back as "sindex". The page equal to the "pages" route value is highlighted.
                    if (Convert.ToInt32(Page.RouteData.Values["pages"]) == i)
                        lbl_Pages.Text += "<a href=/fa/viewprod/" + link + "/" + i + "/" + DropDownList1.SelectedIndex.ToString() + "><b><font color=#F6ACBB>" + i + "</font></b></a>";
                    else
                        lbl_Pages.Text += "<a href=/fa/viewprod/" + link + "/" + i + "/" + DropDownList1.SelectedIndex.ToString() + ">" + i + "</a>";

                    lbl_Pages.Text += "&nbsp;&nbsp;";
                }
            }
            catch
            {
            }
        }

        private void setPagingItems()
        {
            try
            {
                // lbl_P1 holds the zero-based start row. For example, page 3 with 10 per page
                // gives (3 - 1) * 10 = 20. With no "pages" value it stays 0.
                lbl_P1.Text = "0";
                if (Page.RouteData.Values["pages"] != null)
                {
                    int a = Convert.ToInt32(Page.RouteData.Values["pages"]);
                    a--;
                    a *= Convert.ToInt32(txb_PCount.Text);
                    lbl_P1.Text = a.ToString();
                }
            }
            catch
            {
            }
        }

        private void SetProds()
        {
            string cnnf = System.Configuration.ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection cnn = new MySqlConnection(cnnf);

            try
            {
                string st = "";
                string selValue = "";
                // The sort index comes from the route only on the first request. On a postback,
                // the dropdown's own selection is kept.
                if (!IsPostBack && Page.RouteData.Values["sindex"] != null) DropDownList1.SelectedIndex = Convert.ToInt32(Page.RouteData.Values["sindex"]);

                string stOrderBy = DropDownList1.SelectedValue;
                if (Page.RouteData.Values["sel"] != null)
                {
                    if (Page.RouteData.Values["sel"].ToString().Contains("br-"))
                    {
                        string Brand = Page.RouteData.Values["sel"].ToString().Replace("br-", "").Replace(" ", "").Replace("-", "").Replace("delete", "").Replace(",", "").Replace("'", "").Replace("=", "").Replace("select", "").Replace("!", "").Replace("update", "");
                        selValue = Brand;
                        // Two statements: the page rows, then the total count, which becomes
                        // ds.Tables[1].
                        st = "SELECT * FROM TProduct WHERE Brand=@Sel and lang=" + getLanguageID() + " order by " + stOrderBy + " desc; SELECT COUNT(ProductID) FROM TProduct WHERE Brand=@Sel and lang=" + getLanguageID();
                        TBrands BrandClass = new TBrands();
                        // Rows[0] throws when the brand is missing. The outer catch then closes
                        // the connection and leaves the view unchanged.
                        lbl_Title.Text = BrandClass.Get_Brands_ByID(Convert.ToInt32(Brand)).Rows[0]["Name"].ToString();
                    }
                    else
                    {
                        int Sel = Convert.ToInt32(Page.RouteData.Values["sel"]);
                        selValue = Sel.ToString();
                        st = "SELECT * FROM TProduct WHERE ProductGuID=@Sel order by " + stOrderBy + " desc; SELECT COUNT(ProductID) FROM TProduct WHERE ProductGuID=@Sel";
                        lbl_Title.Text = MenuClass.GetMenuByID(getLanguageID(), Sel).Rows[0]["Text"].ToString();
                    }
                    // Appends to the title set by SetMetaData, which must have run first.
                    Page.Title = Page.Title + " | " + lbl_Title.Text;
                }

                if (st != String.Empty)
                {
                    cnn.Open();

                    MySqlDataAdapter dataAdapter = new MySqlDataAdapter(st, cnn);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@Sel", selValue);
                    DataSet ds = new DataSet();

                    int StartRow = int.Parse(lbl_P1.Text);
                    int PageSize = int.Parse(txb_PCount.Text);
                    // startRecord and maxRecords apply only to the first result set. The count
                    // table still gets its single row. For example, StartRow 20 with PageSize 10
                    // keeps rows 21 to 30.
                    dataAdapter.Fill(ds, StartRow, PageSize, "tproduct");

                    // This is the number of rows on this page, not the total.
                    lbl_PageCount.Text = ds.Tables["tproduct"].Rows.Count.ToString();
                    SetPagerLabel(Convert.ToInt32(ds.Tables[1].Rows[0][0]));

                    DataList_01.DataSource = ds.Tables["tproduct"].DefaultView;
                    DataList_01.DataBind();
                    cnn.Close();

                    // View 0 shows the product list and view 1 the empty view.
                    if (ds.Tables["tproduct"].Rows.Count > 0)
                    {
                        MultiView1.ActiveViewIndex = 0;
                    }
                    else
                        MultiView1.ActiveViewIndex = 1;
                    try
                    {
                        // The column count falls back to 3 when the hidden field is not an
                        // integer.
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
                // Closing a connection that never opened does no harm.
                cnn.Close();
            }
        }

        /// <summary>
        /// Adds the product named by the command argument. IsTax stays 0 when the category lookup
        /// fails.
        /// </summary>
        protected void AddCard(object sender, CommandEventArgs e)
        {
            try
            {
                ClsDate objDate = new ClsDate();
                string date = objDate.GetPersianDate();
                DataTable dt = ProdClass.Get_ProductByID(Convert.ToInt64(e.CommandArgument), getLanguageID());

                int IsTax = 0;
                try
                {
                    IsTax = Convert.ToInt32(CatgClass.SelectById(Convert.ToInt32(dt.Rows[0]["TaxId"])).Rows[0]["Status"].ToString());
                }
                catch { }

                CardClass.Insert_Update(Convert.ToInt64(dt.Rows[0]["PPrice"]), 0, Convert.ToInt64(e.CommandArgument), getLanguageID(), date, GetCurrentUserID(), dt.Rows[0]["smallpic"].ToString(), 1, System.DateTime.Now,
                    dt.Rows[0]["Name"].ToString(), 0, 0, -1, IsTax);

                // Redirecting to the same URL makes a refresh issue a GET rather than posting the
                // add again. Response.Redirect ends the request with ThreadAbortException, which
                // is raised again after the catch below.
                Response.Redirect(Request.Url.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reruns the query with the new sort, reusing the start row kept in lbl_P1.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetProds();
        }

        #region "Navigation SET"

        /// <summary>
        /// Walks from the selected menu item up its ParentID chain. Each item is prepended, so the
        /// trail reads root first. The chain must end at 0, or the loop never stops.
        /// </summary>
        private void setNav()
        {
            try
            {
                if (!IsPostBack)
                {
                    if (Page.RouteData.Values["sel"] != null)
                    {
                        for (int sel = Convert.ToInt32(Page.RouteData.Values["Sel"]); sel != 0; sel = addNavItem(sel))
                        { }
                    }
                    else
                    {
                        if (Page.RouteData.Values["current"] != null)
                        {
                            string CtrlName = Page.RouteData.Values["current"].ToString().ToLower();

                            switch (CtrlName)
                            {
                                case "buy":
                                    addOtherItem("سوابق خرید ");
                                    break;
                            }
                        }

                    }
                    // Home is added last so that it is prepended in front of every other item.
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
            dt = MenuClass.GetAllItemsByType(getLanguageID(), 101).Tables[0];
            lbl_nav.Text = string.Format("<a href='/fa/Url/{0}'>{1}</a>", dt.Rows[0]["MenuID"].ToString(), dt.Rows[0]["Text"].ToString()) + lbl_nav.Text;
        }

        private void addOtherItem(string PageName)
        {
            lbl_nav.Text = string.Format(" > <a href='/fa/{0}'>{1}</a>", Page.RouteData.Values["current"].ToString(), PageName) + lbl_nav.Text;
        }

        private int addNavItem(int SelID)
        {
            try
            {
                dt = MenuClass.GetMenuByID(getLanguageID(), SelID);
                // Type 101 is the home item type, skipped here so home is not shown twice.
                if (dt.Rows[0]["type"].ToString() != "101") lbl_nav.Text = string.Format(" > <a href='/fa/Url/{0}'>{1}</a>", dt.Rows[0]["MenuID"].ToString(), dt.Rows[0]["Text"].ToString()) + lbl_nav.Text;
                return Convert.ToInt32(dt.Rows[0]["ParentID"]);
            }
            catch
            {
                // A missing row or a DBNull ParentID ends the walk.
                return 0;
            }
        }

        #endregion

    }
}
