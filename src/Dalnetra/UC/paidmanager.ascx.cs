/*
 * Switches between two grids with image buttons: each click rebinds its grid so it shows current
 * data, then makes that grid's view the active one in the MultiView.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.Dalnetra.UC
{
    public partial class paidmanager : RAD.BaseClass.UnSecureForm
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void IB_Fish_Click(object sender, ImageClickEventArgs e)
        {
            GridView1.DataBind();
            MultiView1.ActiveViewIndex = 0;
        }
        protected void IB_Online_Click(object sender, ImageClickEventArgs e)
        {
            GridView2.DataBind();
            // Index 1 selects the second view; no handler here selects any other index.
            MultiView1.ActiveViewIndex = 1;
        }
    }
}
