using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    /// <summary>
    /// Summary description for selprods
    /// </summary>
    public partial class selprods : System.Web.UI.UserControl
    {
        Product ProdClass = new Product();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Every error, including from this query, ends with a single empty item.
                DataTable dt = ProdClass.Get_ShowSelected(1);
                lbl_scroll.Text = "";
                // Each product becomes one <li> holding two links to /fa/pdetails/{ProductID}. The
                // image file name and product name are encoded before insertion.
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        lbl_scroll.Text += "<li>";
                        lbl_scroll.Text += "<img src='/fa/images/bgprods2.png' border='0' /><br />" +
                                                                        "<a href='/fa/pdetails/" + dt.Rows[i]["ProductID"].ToString() + "'>" +
                                                                        "<img src='/smallpic/" + HttpUtility.HtmlAttributeEncode(dt.Rows[i]["smallpic"].ToString()) + "' border='0' class='ImgPic' title='" + HttpUtility.HtmlAttributeEncode(dt.Rows[i]["Name"].ToString()) + "' /></a><br />" +
                                                                        "<img src='/fa/images/bgprods.png' border='0' /><br />" +
                                                                        "<a href='/fa/pdetails/" + dt.Rows[i]["ProductID"].ToString() + "'>" +
                                                                        HttpUtility.HtmlEncode(dt.Rows[i]["Name"].ToString()) + "</a>";

                        lbl_scroll.Text += "</li>";
                    }
                }
                else
                {
                    // With no products, one empty <li> is written so the list still has an item.
                    lbl_scroll.Text = "<li></li>";
                }
            }
            catch
            {
                lbl_scroll.Text = "<li></li>";
            }
        }
    }
}
