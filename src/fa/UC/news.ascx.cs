using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    public partial class news : RAD.BaseClass.UnSecureForm
    {
        News NewsClass = new News();
        Company CompClass = new Company();
        TCatg CatgClass = new TCatg();
        DataTable NTable;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetMetaData();
                BindDrpCatg();
                BindNewsList();

                // The list is bound even when details are shown, so Back can switch to view 0
                // without rebinding.
                if (Page.RouteData.Values["Sel"] != null)
                    setDetail();
                else
                    MultiView1.ActiveViewIndex = 0;

            }

        }

        void BindNewsList()
        {
            try
            {

                // Index 0 is the "all items" entry with value "-1" inserted by BindDrpCatg. Any
                // other index filters by that item's category Id.
                if (Drp_Groups.SelectedIndex == 0)
                    Grid_List.DataSource = NewsClass.GetAllNews(getLanguageID());
                else
                    Grid_List.DataSource = NewsClass.GetNewsByCategory(getLanguageID(), Drp_Groups.SelectedValue);

                Grid_List.DataBind();

                // Every rebind returns to the list view, including category and page changes made
                // from the detail view.
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
            
            }            
        }

        private void BindDrpCatg ()
        {
        try
        {
            Drp_Groups.Items.Clear();
            // Inserted first so it stays at index 0, which BindNewsList relies on.
            Drp_Groups.Items.Insert(0, "-- همه موارد --");
            Drp_Groups.Items[0].Value = "-1";
            DataTable CTable = CatgClass.GetAllCategories(getLanguageID(), 101);
            for (int i = 0; i < CTable.Rows.Count; i++)
            {
                // The item text shows the name and news count, e.g. "Sports  (12)". An empty count
                // result throws, and the catch drops this and every later category.
                Drp_Groups.Items.Insert(i + 1, CTable.Rows[i]["CategoryName"].ToString() + "  (" + NewsClass.GetNewsCountByCategory(getLanguageID() , CTable.Rows[i]["Id"].ToString()).Rows[0][0].ToString() + ")");
                Drp_Groups.Items[i + 1].Value = CTable.Rows[i]["Id"].ToString();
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
                DataTable Table = CompClass.Get_Items(getLanguageID());
                if (Table.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = Table.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(Table.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(Table.Rows[0]["Keyword"].ToString());
                }
                else { return; }


            }
            catch { }
        }

        void setDetail()
        {
            try
            {
                // A non-numeric Sel throws here. The catch then leaves view 0, already set by
                // BindNewsList, so the list is shown.
                NTable = NewsClass.GetByNewsID(Convert.ToInt32(Page.RouteData.Values["Sel"]), getLanguageID());
                if (NTable.Rows.Count > 0)
                {
                    lbl_Name.Text = NTable.Rows[0]["Title"].ToString();

                    // Language 1 uses PDate and 0 uses NewsDate. Any other id leaves the date
                    // label unset.
                    if (getLanguageID() == 1)
                        lbl_Date.Text = NTable.Rows[0]["PDate"].ToString();
                    else if (getLanguageID() == 0)
                        lbl_Date.Text = NTable.Rows[0]["NewsDate"].ToString();

                    lbl_Comment.Text = NTable.Rows[0]["Comment"].ToString();
                    Img_Pic.ImageUrl = "/eimg/" + NTable.Rows[0]["SmallPic"].ToString();
                    // This is set before switching to view 1. If the category is not in the
                    // dropdown, it throws and the list stays shown.
                    Drp_Groups.SelectedValue = NTable.Rows[0]["Category"].ToString();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    ShowMessage("Invalid Request", RAD.BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 2;
                }


            }
            catch { }
        }
        protected void IB_Back_Click(object sender, ImageClickEventArgs e)
        {
            MultiView1.ActiveViewIndex = 0;
        }
        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindNewsList();
        }
        protected void Grid_List_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index must be set before rebinding, or the grid shows the old page.
            Grid_List.PageIndex = e.NewPageIndex;
            BindNewsList();
        }
    }
}
