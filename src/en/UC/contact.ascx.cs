/*
 * Loads the Body of the stored page named "pcontact" for the visitor's language into lbl_Content
 * on each request, and shows "--" if the lookup throws, as it does when no row exists.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;
using RAD.BLL;

namespace RAD.en.UC
{
    public partial class contact : UnSecureForm
    {
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "pcontact").Rows[0]["Body"].ToString();
            }
            catch { lbl_Content.Text = "--"; }
        }

        protected void Btn_Send_Click(object sender, EventArgs e)
        {
        }
    }
}
