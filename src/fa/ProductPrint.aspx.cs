/*
 * Shows a print view of one product, chosen by the ProdCode query string value. On the first
 * request setDetails reads the product row, fills the labels and images and switches MultiView1 to
 * view 0. A missing code, a failed lookup or any exception switches it to view 1 instead. GetPrice
 * builds the price markup that setDetails places in lbl_Price.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace RAD.fa
{
    public partial class ProductPrint : System.Web.UI.Page
    {

        Product ProdClass = new Product();
        Company CompClass = new Company();
        /// <summary>
        /// Filled by setDetails; only its first row is read.
        /// </summary>
        private DataTable ProdTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    if (Request.QueryString["ProdCode"] != null)
                        setDetails();
                    else
                        MultiView1.ActiveViewIndex = 1;
                }
            }
            catch
            {
                MultiView1.ActiveViewIndex = 1;
            }
        }

        public string GetPrice(Int64 pprice, string oldprice)
        {
            try
            {
                ClsDate d = new ClsDate();
                string price = "";

                // A zero or negative price returns an empty string, so no old price is shown
                // either.
                if (pprice > 0)
                {
                    price = "<br/><span class=Price>" + d.ChangeStringToMoneyFa(pprice.ToString()) + " ریال</span><br/><br/>";
                    if (oldprice != "" && oldprice != null)
                    {
                        // A non-numeric old price throws here and the catch returns an empty
                        // string, hiding a valid current price too. For example, 1500000 with
                        // "2000000" gives the struck old price followed by the current price span.
                        if (Convert.ToInt64(oldprice) > 0)
                        {
                            price = "<strike class=OldPrice>" + d.ChangeStringToMoneyFa(oldprice) + " ریال</strike>" + price;
                        }
                    }
                    return price;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        private void setDetails()
        {
            try
            {
                // A non-numeric ProdCode throws and falls to the catch, which shows view 1.
                int Code = Convert.ToInt32(Request.QueryString["ProdCode"]);
                ProdTable = ProdClass.Get_ProductByID(Code, 1);
                // An empty result throws on Rows[0], which also leads to view 1.
                lbl_PName.Text = ProdTable.Rows[0]["Name"].ToString();
                lbl_Category.Text = ProdTable.Rows[0]["Category"].ToString();
                lbl_SmallDesc.Text = ProdTable.Rows[0]["SmallDesc"].ToString();
                lbl_Price.Text = GetPrice(Convert.ToInt64(ProdTable.Rows[0]["PPrice"]), ProdTable.Rows[0]["OldPrice"].ToString());
                lbl_CommentLong.Text = ProdTable.Rows[0]["Comment"].ToString();
                Img_LargeImage.ImageUrl = "/smallpic/" + ProdTable.Rows[0]["smallpic"].ToString();
                MultiView1.ActiveViewIndex = 0;
                // A logo that fails to load is ignored, so the product view stays visible without
                // it.
                try
                {
                    DataTable dtItem = CompClass.Get_Items(1);
                    Img_Logo.ImageUrl = "/eimg/" + dtItem.Rows[0]["Logo"].ToString();
                }
                catch { }
            }
            catch
            {
                MultiView1.ActiveViewIndex = 1;
            }
        }
    }
}
