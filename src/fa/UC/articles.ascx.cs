using System;
using System.Web.UI.WebControls;
using RAD.BaseClass;
using System.Data;
using System.Web.UI.WebControls.WebParts;
namespace RAD.fa.UC
{
    /// <summary>
    /// Lists articles filtered by category and shows one article when the route carries "Sel".
    /// MultiView1 uses view 0 for the list, view 1 for the detail and view 2 for an invalid
    /// request.
    /// </summary>
    public class articles : UnSecureForm
    {
        private DataTable NTable;
        protected DropDownList Drp_Groups;
        protected MultiView MultiView1;
        protected View View1;
        protected GridView Grid_List;
        protected View View2;
        protected Image Img_Pic;
        protected Label lbl_Name;
        protected Label lbl_Date;
        protected HyperLink Hlink_Attach;
        protected Label lbl_Comment;
        protected View View3;
        TArticles NewsClass = new TArticles();
        Company CompClass = new Company();
        TCatg CatgClass = new TCatg();

        #region ############################# Events #####################
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the bound lists through view state, and the event handlers rebind
            // them, so binding happens only on the first request.
            if (!IsPostBack)
            {
                SetMetaData();
                // The dropdown must be filled before BindNewsList, because BindNewsList reads
                // SelectedIndex. Index 0 is the "all" entry inserted here.
                BindDrpCatg();
                BindNewsList();
                // This check comes after BindNewsList because BindNewsList forces view 0.
                // setDetail then switches to view 1 or view 2.
                if (this.Page.RouteData.Values["Sel"] != null)
                    setDetail();
                else
                    MultiView1.ActiveViewIndex = 0;
            }
        }
        #endregion ############################# Events #####################

        #region ############################# Methods #####################
        private void BindNewsList()
        {
            try
            {
                // Index 0 is the "all" entry with value "-1", so it lists every article instead of
                // filtering by category.
                if (Drp_Groups.SelectedIndex == 0)
                    Grid_List.DataSource = NewsClass.GetAllNews(getLanguageID());
                else
                    Grid_List.DataSource = NewsClass.GetNewsByCategory(getLanguageID(), Drp_Groups.SelectedValue);

                Grid_List.DataBind();
               
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }

        }

        private void BindDrpCatg()
        {
            try
            {
                Drp_Groups.Items.Clear();
                // The "all" entry goes at index 0, so category row i lands at dropdown index i +
                // 1.
                Drp_Groups.Items.Insert(0, "-- همه موارد --");
                Drp_Groups.Items[0].Value = "-1";
                DataTable dt = CatgClass.GetAllCategories(getLanguageID(), 107);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each category runs its own count query, read from the first cell of its
                    // first row. A category with 5 articles shows as "Name  (5)".
                    Drp_Groups.Items.Insert(i + 1, dt.Rows[i]["CategoryName"].ToString() + "  (" + (NewsClass.GetNewsCountByCategory(getLanguageID(), dt.Rows[i]["Id"].ToString())).Rows[0][0].ToString() + ")");
                    Drp_Groups.Items[i + 1].Value = dt.Rows[i]["Id"].ToString();
                }
            }
            catch { }
        }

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

        private void setDetail()
        {
            try
            {
                // A non-numeric "Sel" makes Convert throw. The empty catch then leaves the list
                // view that BindNewsList chose.
                NTable = NewsClass.GetByNewsID(Convert.ToInt32(this.Page.RouteData.Values["Sel"]), getLanguageID());
                if (NTable.Rows.Count > 0)
                {
                    lbl_Name.Text = NTable.Rows[0]["Title"].ToString();
                    // Language 1 shows PDate and language 0 shows NewsDate. Any other ID leaves
                    // lbl_Date untouched.
                    if (getLanguageID() == 1)
                        lbl_Date.Text = NTable.Rows[0]["PDate"].ToString();
                    else if (getLanguageID() == 0)
                        lbl_Date.Text = NTable.Rows[0]["NewsDate"].ToString();
                    lbl_Comment.Text = NTable.Rows[0]["Comment"].ToString();
                    
                        Img_Pic.ImageUrl = "/eimg/" + NTable.Rows[0]["SmallPic"].ToString();

                        // If Category is not one of the dropdown values, the setter throws. The
                        // method then stops here and the list view stays active.
                        Drp_Groups.SelectedValue = NTable.Rows[0]["Category"].ToString();
                        // The literal "nofile" in AttachFile marks an article without an
                        // attachment.
                        if (NTable.Rows[0]["AttachFile"].ToString() != "nofile")
                        {
                            Hlink_Attach.NavigateUrl = "/files/" + NTable.Rows[0]["AttachFile"].ToString();
                            Hlink_Attach.Text = NTable.Rows[0]["AttachFile"].ToString();
                            Hlink_Attach.Target = "_blank";
                        }
                        else
                        {
                            Hlink_Attach.Text = "ندارد";
                        }
                        MultiView1.ActiveViewIndex = 1;
                    
                }
                else
                {
                    ShowMessage("Invalid Request", MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }
            }
            catch { }
        }

        #endregion ############################# Methods #####################

        #region ############################# Static Events ###############
        protected void IB_Back_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            MultiView1.ActiveViewIndex = 0;
        }
        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindNewsList();
        }
        protected void Grid_List_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex must be set before rebinding, or the grid renders the old page.
            Grid_List.PageIndex = e.NewPageIndex;
            BindNewsList();
        }


        #endregion ############################# Static Events ###############
    }
}
