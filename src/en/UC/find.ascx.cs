using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;
using System.Data;


namespace RAD.en.UC
{
    public partial class find : UnSecureForm
    {
        /// <summary>
        /// Metadata is set only on the first request. The search runs on every request that carries
        /// a "Sel" route value. Any exception is swallowed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try 
            {
                if (!IsPostBack)
                {
                    SetMetaData();
                }
                if (Page.RouteData.Values["Sel"] != null)
                    SetSearch();
            }
            catch
            {
            }
        }
        //----------------------------------------------
        private void SetSearch()
        {
            try
            {
                string text2Find = Page.RouteData.Values["Sel"].ToString();
                // Each Replace removes every exact occurrence of its text, in the order listed.
                // The stripped text is both what gets searched and what is shown back in the
                // heading. For example, "a-b" becomes "ab".
                text2Find = text2Find.Replace("-", "").Replace("delete", "").Replace("select", "").Replace("drop", "").Replace("'", "").Replace("=", "").Replace("!", "").Replace("update", "");
                lbl_Result.Text = "";
                int totalCount = 0;
                int totalTab = 0;
                lbl_Title.Text = "Site Search";
                // SearchAll must return at least four tables in this fixed order: products, pages,
                // news, articles. With fewer tables, the index throws and the catch blanks the
                // result.
                DataSet ds = FClass.SearchAll(getLanguageID(), text2Find);
                DataTable dt = null;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dt = ds.Tables[0];
                    // totalCount sums rows across all tables. totalTab counts only the non-empty
                    // tables and is used only for the no-results test.
                    totalCount += dt.Rows.Count;
                    totalTab++;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        lbl_Result.Text += GetTable(dt.Rows[i]["Name"].ToString(), dt.Rows[i]["Category"].ToString(), dt.Rows[i]["ProductID"].ToString(), "product");
                    }
                }
                if (ds.Tables[1].Rows.Count > 0)
                {
                    dt = ds.Tables[1];
                    totalCount += dt.Rows.Count;
                    totalTab++;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        lbl_Result.Text += GetTable(dt.Rows[i]["Title"].ToString(), dt.Rows[i]["PName"].ToString(), dt.Rows[i]["MenuId"].ToString(), "page");
                    }
                }
                if (ds.Tables[2].Rows.Count > 0)
                {
                    dt = ds.Tables[2];
                    totalCount += dt.Rows.Count;
                    totalTab++;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string str= dt.Rows[i]["smalldesc"].ToString();
                        // Summaries are cut to their first 20 characters plus " ...". A
                        // 35-character summary shows 20 characters, then the dots.
                        if (str.Length > 20) str = str.Remove(20) + " ...";
                        
                        lbl_Result.Text += GetTable(dt.Rows[i]["Title"].ToString(), str, dt.Rows[i]["NewsID"].ToString(), "news");

                    }
                }
                if (ds.Tables[3].Rows.Count > 0)
                {
                    dt = ds.Tables[3];
                    totalCount += dt.Rows.Count;
                    totalTab++;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string str= dt.Rows[i]["smalldesc"].ToString();
                        if (str.Length > 20) str = str.Remove(20) + " ...";
                        
                        lbl_Result.Text += GetTable(dt.Rows[i]["Title"].ToString(), str, dt.Rows[i]["NewsID"].ToString(), "article");

                    }
                }


                if (totalTab == 0)
                    lbl_Result.Text = "No Items Found.";

               
                    // This line is not under the if above. The heading is prepended in both cases,
                    // including in front of "No Items Found.".
                    lbl_Result.Text = "Results For : <b>" + HttpUtility.HtmlEncode(text2Find) +"</b><br /><br />" +lbl_Result.Text;


                // For example, seven rows over all tables gives "Site Search (7 Items)".
                lbl_Title.Text += " (" + totalCount.ToString() + " Items)";
            }
            catch
            {
                lbl_Result.Text = "";
            }
        }
        //--------------------------------------------------------
        private void SetMetaData()
        {
            try
            {
                DataTable Ctable = CompClass.Get_Items(getLanguageID());
                if (Ctable.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = Ctable.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(Ctable.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(Ctable.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {
            }
        }
        //------------------------------------------------
        private string GetTable(string F1, string F2, string ID, string Type)
        {
            // Builds one result row linking three cells to url + ID. An unknown Type leaves url
            // empty, so the links become the bare ID.
            try
            {
                string url = "";
                if (Type == "product")
                    url = "/en/pdetails/";

                else if (Type == "page")
                    url = "/en/view/";

                else if (Type == "news")
                    url = "/en/news/";

                else if (Type == "article")
                    url = "/en/articles/";

                string str = "<table style='padding-top:4px;padding-bottom:4px;border-bottom:1px dotted #666666' border='0' width='100%' cellspacing='0' cellpadding='0' onmouseover=this.bgColor='#D8E8F0' onmouseout=this.bgColor='#EFF2F8'><tr>" +
                                    "<td align='left' ><a href='" + url + ID + "'>1##</a></td>" +
                                    "<td align='left' height='15px'  width='50%'><a href='" + url + ID + "'>2##</a></td>" +
                                    "<td align='left'  width='20%'><a href='" + url + ID + "'>[More...]</a></td>" +
                                    "</tr>" +
                                "</table>";

                // F1 is substituted first. Any "2##" inside F1 is therefore replaced by F2 on the
                // next line.
                str = str.Replace("1##", F1);
                str = str.Replace("2##", F2);
                
                return str;
            }
            catch
            {
                // Returns plain text when building the markup throws.
                return F1 +" - "+ F2;		
            }
        }
        //--------------------------------------------------------
        Finder FClass = new Finder();
        Company CompClass = new Company();
    }
}
