/*
 * Shows how many cart items the current user has by counting the rows returned for user and
 * language, on every request including postbacks.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace RAD.en.UC
{
    public class cardquick : RAD.BaseClass.UnSecureForm
    {
        #region Globals

        protected HyperLink hlink_Count;

        Card CardClass = new Card();

        #endregion

        #region Loads

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = CardClass.Get_CardUserItems(this.GetCurrentUserID(), this.getLanguageID());
                hlink_Count.Text = "( " + dt.Rows.Count.ToString() + " عدد )";
            }
            catch
            {
                // Any failure while fetching shows a count of zero.
                hlink_Count.Text = "( 0 عدد )";
            }
        }

        #endregion

    }
}
