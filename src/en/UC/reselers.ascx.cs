/*
 * Shows the body of the page named by the route value "content" for the visitor's language.
 * Without that route value, or on any failure, the label is left empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;
using RAD.BLL;

namespace RAD.en.UC
{
    public partial class reselers : UnSecureForm
    {
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Page.RouteData.Values["content"] != null) 
                {
                    // An unknown page name returns no rows, so Rows[0] throws and the catch
                    // empties the label.
                    lbl_Content.Text = PageClass.SelByPName(getLanguageID(), Page.RouteData.Values["content"].ToString()).Rows[0]["Body"].ToString();
                }
                else lbl_Content.Text = "";
            }
            catch { lbl_Content.Text = ""; }
        }
    }
}
