using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class reselers : UnSecureForm
    {
        #region Variables...

        TPage PageClass = new TPage();

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The page name comes from the route. An unknown name returns no row, so Rows[0]
                // throws and the catch clears the label.
                if (Page.RouteData.Values["content"] != null)
                    lbl_Content.Text = PageClass.SelByPName(getLanguageID(), Page.RouteData.Values["content"].ToString()).Rows[0]["Body"].ToString();
                else
                    lbl_Content.Text = "";
            }
            catch
            {
                lbl_Content.Text = "";            
            }
        }
    }
}
