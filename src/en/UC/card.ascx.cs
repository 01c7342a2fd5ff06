using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RAD.BaseClass;

namespace RAD.en.UC
{
    public partial class card : UnSecureForm
    {
        Product ProdClass = new Product();
        Card CardClass = new Card();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Checkout is tested first, so a URL that contains both markers shows the checkout
                // view.
                if (Request.Url.ToString().Contains("=checkout"))
                {
                    MultiView1.ActiveViewIndex = 2;
                }
                else if (Request.Url.ToString().Contains("=success"))
                {
                    MultiView1.ActiveViewIndex = 3;
                }
                else
                {
                    bindCardGrid();
                }
            }
        }
        private void bindCardGrid()
        {
            try
            {
                ClsDate dateclass = new ClsDate();
                DataTable dt = CardClass.Get_CardUserItems(GetCurrentUserID(), getLanguageID());
                Grid_Card.DataSource = dt;
                Grid_Card.DataBind();
                if (dt.Rows.Count > 0)
                {
                    long price = 0;
                    for(int i=0;i<dt.Rows.Count;i++)
                    {
                        // The total is the sum of Qty × PPrice in a long, e.g. 2 × 15000 + 1 ×
                        // 5000 = 35000.
                        price = price + Convert.ToInt32(dt.Rows[i]["Qty"]) * Convert.ToInt64(dt.Rows[i]["PPrice"]);
                    }
                    lbl_TotalCardPrice.Text = dateclass.ChangeStringToMoneyFa(price.ToString());
                    // View 0 shows the grid and total. View 1 is shown for an empty cart.
                    MultiView1.ActiveViewIndex = 0;
                }
                else
                    MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
            }
        }

        protected void DeleteFromTCard(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument carries the ID of the cart row.
                long id = System.Convert.ToInt64(e.CommandArgument);
                CardClass.Delete_ByCardID(id);
                bindCardGrid();
                // Redirecting to the same URL turns the postback into a GET, so a browser refresh
                // does not repeat the delete.
                Response.Redirect(Request.Url.ToString());
            }
            catch
            {
            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
        }
    }
}
