/*
 * Shows how many items the current user has in the card for this language, counted as the number
 * of rows returned; any failure shows a count of zero.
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
    public partial class cardquick : UnSecureForm
    {
        private Card CardClass = new Card();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtCount = CardClass.Get_CardUserItems(GetCurrentUserID(), getLanguageID());
                hlink_Count.Text = "( " + dtCount.Rows.Count.ToString() + " عدد )";
            }
            catch
            {
                hlink_Count.Text = "( 0 عدد )";
            }
        }
    }
}
