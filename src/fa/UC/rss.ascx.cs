using System;
using RAD.BaseClass;
using System.Data;

namespace RAD.fa.UC
{
    public partial class rss : UnSecureForm
    {
        private News NewsClass = new News();
        private Company CompClass = new Company();
        private TCatg CatgClass = new TCatg();
        private System.Data.DataTable NTable;
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request. The active view is carried across postbacks by
            // the MultiView's own state.
            if (!IsPostBack)
            {
                #region Meta Tag Data...
                SetMetaData();
                #endregion

                #region Normal Mode

                MultiView1.ActiveViewIndex = 0;
                #endregion
            }
        }

        /// <summary>
        /// Any failure here, such as a failed lookup or a missing column, is swallowed so the page
        /// still renders. With no rows, no meta tags or title are set.
        /// </summary>
        private void SetMetaData()
        {
            try
            {
                #region fill meta Company page details...
                DataTable Dt = CompClass.Get_Items(getLanguageID());

                if (Dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    // Only the first returned row supplies the title, description and keywords.
                    Page.Title = Dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(Dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(Dt.Rows[0]["Keyword"].ToString());
                }
                #endregion
            }
            catch
            { }
        }

        protected void IB_Back_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            MultiView1.ActiveViewIndex = 0;
        }

        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void Grid_List_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            Grid_List.PageIndex = e.NewPageIndex;
        }
    }
}
