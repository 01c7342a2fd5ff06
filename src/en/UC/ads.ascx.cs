/*
 * Binds the current language's ads to DataList_01 on first load only; on postback this handler
 * does not rebind the list.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{
    public class ads : RAD.BaseClass.UnSecureForm
    {
        #region Globals

        protected DataList DataList_01;

        Advertise AdsClass = new Advertise();
        #endregion

        #region Load

        protected void Page_Load(object sender, EventArgs e)
        {

                // A failure while fetching or binding is ignored, and no error is shown.
                try
                {
                    if (!IsPostBack)
                    {
                        DataList_01.DataSource = AdsClass.Get_AllAdsForUser(getLanguageID());
                        DataList_01.DataBind();
                    }
                }
                catch { }
            }

        

        #endregion
    }
}
