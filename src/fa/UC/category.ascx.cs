/*
 * Lists product categories for the current language. On the first load it also sets the page
 * title, description and keywords from the company settings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RAD.BLL;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class category : UnSecureForm
    {
        private TMenu MenuClass = new TMenu();
        private Company CompClass = new Company();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                    SetMetaData();
                // This sits outside the IsPostBack check, so the DataList is queried and bound
                // again on every request, postbacks included.
                DataList1.DataSource = MenuClass.GetCategoryProds(getLanguageID());
                DataList1.DataBind();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the title, description and keywords from the first company row; if there is no
        /// row, nothing is set.
        /// </summary>
        private void SetMetaData()
        {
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
            catch
            {
            }
        }
    }
}
