namespace RAD.en.UC
{
    using RAD.BaseClass;
   using System;
   using System.Data;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;

    public class category : RAD.BaseClass.UnSecureForm
    {
        protected DataList DataList1;

        private TMenu MenuClass = new TMenu();
        private Company CompClass = new Company();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The title and meta tags are set only on first load, but the category list below
                // is rebound on every request.
                if (!IsPostBack)
                    SetMetaData();
                //Display category
                DataList1.DataSource = MenuClass.GetCategoryProds(getLanguageID());
                DataList1.DataBind();
            }
            catch
            {
            }
        }


        private void SetMetaData()
        {
            try
            {
                DataTable CInfo = CompClass.Get_Items(getLanguageID());
                // With no company row for the language, the title and meta tags stay unset, and
                // any error is swallowed.
                if (CInfo.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = CInfo.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(CInfo.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(CInfo.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            { }
        }
    }
}
