using System;
using RAD.BaseClass;
using System.Data;


namespace RAD.fa.UC
{
    //------------------------------------------------------------------
    public partial class find : UnSecureForm
    {
        private Finder FClass = new Finder();
        private Company CompClass = new Company();

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    SetMetaData();
                }

                // The search runs on every request that has a Sel route value, postbacks included.
                // Metadata is set only on first load.
                if (this.Page.RouteData.Values["Sel"] != null)
                    SetSearch();
            }
            catch { }
        }
        #endregion

        #region Programmer's Functions
        private void SetSearch()
        {
            try
            {
                string txtSearch = this.Page.RouteData.Values["Sel"].ToString();

                // The replacements are case-sensitive, so only the lowercase words are removed.
                // For example, "e-mail" becomes "email", but "Select" is kept. The cleaned text is
                // both what gets searched and what gets displayed.
                txtSearch = txtSearch.Replace("-", "").Replace("delete", "").Replace("select", "").Replace("drop", "").Replace("'", "").Replace("=", "").Replace("!", "").Replace("update", "");

                lbl_Result.Text = "";

                int AllCount = 0; int ResultCount = 0;

                lbl_Title.Text = "جستجو در مطالب سایت";

                // SearchAll must return at least four tables in this order: products, pages, news,
                // articles. A missing table throws, and the catch blanks the result.
                DataSet Ds_Finder = FClass.SearchAll(getLanguageID(), txtSearch);

                DataTable dt_Finder = null;
                if (Ds_Finder.Tables[0].Rows.Count > 0)
                {
                    dt_Finder = Ds_Finder.Tables[0];
                    AllCount = AllCount + dt_Finder.Rows.Count;
                    // ResultCount counts non-empty tables, while AllCount sums their rows. For
                    // example, 3 products and 2 news give ResultCount 2 and AllCount 5.
                    ResultCount = ResultCount + 1;
                    for (int i = 0; i < dt_Finder.Rows.Count; i++)
                    {
                        lbl_Result.Text += GetTable(dt_Finder.Rows[i]["Name"].ToString(), dt_Finder.Rows[i]["Category"].ToString(), dt_Finder.Rows[i]["ProductID"].ToString(), "product");
                    }
                }

                if (Ds_Finder.Tables[1].Rows.Count > 0)
                {
                    dt_Finder = Ds_Finder.Tables[1];
                    AllCount = AllCount + dt_Finder.Rows.Count;
                    ResultCount = ResultCount + 1;
                    for (int i = 0; i < dt_Finder.Rows.Count; i++)
                    {
                        lbl_Result.Text += GetTable(dt_Finder.Rows[i]["Title"].ToString(), dt_Finder.Rows[i]["PName"].ToString(), dt_Finder.Rows[i]["MenuId"].ToString(), "page");
                    }
                }


                string desc_str;
                if (Ds_Finder.Tables[2].Rows.Count > 0)
                {
                    dt_Finder = Ds_Finder.Tables[2];
                    AllCount = AllCount + dt_Finder.Rows.Count;
                    ResultCount = ResultCount + 1;
                    for (int i = 0; i < dt_Finder.Rows.Count; i++)
                    {
                        desc_str = dt_Finder.Rows[i]["smalldesc"].ToString();
                        // Longer descriptions are cut to 20 characters plus " ...". A 25-character
                        // text becomes 24 characters.
                        if (desc_str.Length > 20)
                            desc_str = desc_str.Remove(20) + " ...";
                        lbl_Result.Text += GetTable(dt_Finder.Rows[i]["Title"].ToString(), desc_str,
                            dt_Finder.Rows[i]["NewsID"].ToString(), "news");
                    }
                }

                if (Ds_Finder.Tables[3].Rows.Count > 0)
                {
                    dt_Finder = Ds_Finder.Tables[3];
                    AllCount = AllCount + dt_Finder.Rows.Count;
                    ResultCount = ResultCount + 1;
                    for (int i = 0; i < dt_Finder.Rows.Count; i++)
                    {
                        desc_str = dt_Finder.Rows[i]["smalldesc"].ToString();
                        if (desc_str.Length > 20)
                            desc_str = desc_str.Remove(20) + " ...";
                        lbl_Result.Text += GetTable(dt_Finder.Rows[i]["Title"].ToString(), desc_str,
                            dt_Finder.Rows[i]["NewsID"].ToString(), "article");
                    }
                }

                // The not-found text still gets the searched-term header added in front of it
                // below.
                if (ResultCount == 0)
                    lbl_Result.Text = "موردی یافت نشد";

                // The term comes from the URL, so it is HTML-encoded before display.
                lbl_Result.Text = "کلمه جستجو شده : <b>" +
                    System.Web.HttpUtility.HtmlEncode(txtSearch) + "</b><br /><br />" + lbl_Result.Text;

                lbl_Title.Text += " (" + AllCount.ToString() + " مورد)";

            }
            catch
            {
                // Only the result is cleared here; lbl_Title keeps whatever was already set.
                lbl_Result.Text = "";
            }
        }
        private void SetMetaData()
        {
            /*Set Company MetaData*/
            try
            {
                DataTable dt = CompClass.Get_Items(getLanguageID());

                if (dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();

                    this.Page.Title = dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch { }
        }
        /// <summary>
        /// Type picks the link prefix, and an unknown Type leaves URL empty. F1 replaces 1## before
        /// F2 replaces 2##, so a "2##" inside F1 is also replaced by F2.
        /// </summary>
        private string GetTable(string F1, string F2,string ID ,string Type  )
        {
            try
            {
                string URL = "";
                if (Type == "product")
                    URL = "/fa/pdetails/";
                else if (Type == "page")
                    URL = "/fa/view/";
                else if (Type == "news")
                    URL = "/fa/news/";
                else if (Type == "article")
                    URL = "/fa/articles/";

                string Table = "<table style='padding-top:4px;padding-bottom:4px;border-bottom:1px dotted #666666' border='0' width='100%' cellspacing='0' cellpadding='0' onmouseover=this.bgColor='#D8E8F0' onmouseout=this.bgColor='#EFF2F8'>" +
                                "<tr><td align='right' >" +
                                     "<a href='" + URL + ID + "'>1##</a></td>" +
                                     "<td align='right' height='15px'  width='50%'>" +
                                        "<a href='" + URL + ID + "'>2##</a></td>" +
                                     "<td align='right'  width='20%'>" +
                                        "<a href='" + URL + ID + "'>[اطلاعات بیشتر]</a></td>" +
                                "</tr>" +
                            "</table>";
                Table = Table.Replace("1##", F1);
                Table = Table.Replace("2##", F2);
                return Table;
            }
            catch
            {
                // The fallback is plain text without links.
                return F1 + " - " + F2;
            }
        }
        #endregion

    }
    //------------------------------------------------------------------
}
