using System;
using System.Web.UI.WebControls;
using RAD.BaseClass;
using System.Web.UI.WebControls.WebParts;
namespace RAD.en.UC
{
    /// <summary>
    /// User control that lists the current language's brands in DataList_Brands and sets page meta
    /// tags from the company row.
    /// </summary>
    public class brands : UnSecureForm
    {
        protected DataList DataList_Brands;
        TBrands BrandClass = new TBrands();
        Company CompClass = new Company();

        #region ############################# Events ################################
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Meta data is written only on the first load. The brand list is rebound on every
                // request, including postbacks.
                if(!IsPostBack)
                    SetMetaData();
                FillBrandsDrp();
            }
            catch { }
        }
        #endregion ############################# Events ################################
        #region ############################# Functions ################################

        private void FillBrandsDrp()
        {
            try
            {
                System.Data.DataTable dt = BrandClass.SelectAll(getLanguageID());
                // The inner try swallows binding failures on their own; the outer one covers the
                // query.
                try
                {
                    DataList_Brands.DataSource = dt;
                    DataList_Brands.DataBind();
                }
                catch { }
            }
            catch { }
        }

        private void SetMetaData()
        {
            try
            {
                System.Data.DataTable dt = CompClass.Get_Items(getLanguageID());
                // Without a company row, the title and meta tags are left untouched.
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

        #endregion ############################# Functions ################################
    }
}
