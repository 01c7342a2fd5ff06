/*
 * Shows the current user's basket for the site language. On first load, the URL picks the checkout
 * or success view; otherwise the basket grid is bound with its total, or the empty view is shown
 * when there are no rows. The side column text comes from a stored page body. Deleting a row
 * removes it and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    public partial class card : RAD.BaseClass.UnSecureForm
    {
        Product ProdClass = new Product();
        Card CardClass = new Card();
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The checks run in order, so a URL containing both =checkout and =success shows
                // the checkout view.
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

                try
                {
                    // Any failure, including a missing row, leaves the side column empty.
                    lbl_rightcol.Text = PageClass.SelByPName(1, "baskett").Rows[0]["Body"].ToString();
                }
                catch { lbl_rightcol.Text = ""; }

                
            }
        }
        //------*************----------
        //*****************Bind Grid
        private void bindCardGrid()
        {
            try
            {
                ClsDate objDate = new ClsDate();
                DataTable Dt = CardClass.Get_CardUserItems(GetCurrentUserID(),getLanguageID());
                Grid_Card.DataSource = Dt;
                Grid_Card.DataBind();

                if (Dt.Rows.Count > 0)
                {
                    Int64 Ptotal = 0;
                    for (int i = 0; i < Dt.Rows.Count; i++)
                    {
                        // Qty times PPrice is computed as Int64 before summing; for rows of 2 ×
                        // 15000 and 1 × 5000, Ptotal is 35000, which ChangeStringToMoneyFa then
                        // formats for display.
                        Ptotal = Ptotal + (Convert.ToInt32(Dt.Rows[i]["Qty"]) * Convert.ToInt64(Dt.Rows[i]["PPrice"]));
                    }

                    lbl_TotalCardPrice.Text = objDate.ChangeStringToMoneyFa(Ptotal.ToString());//--------
                    MultiView1.ActiveViewIndex = 0;
                }
                else
                    MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }//---------------*************
        //*******************
        protected void DeleteFromTCard(object sender, CommandEventArgs e)
        {
            try
            {
                long CardId = Convert.ToInt64(e.CommandArgument);
                CardClass.Delete_ByCardID(CardId);
                bindCardGrid();
                // Reloads the same URL as a fresh request, so Page_Load's first-load path rebuilds
                // the grid and total.
                Response.Redirect(Request.Url.ToString());
            }
            catch { }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
        }
    }
}
