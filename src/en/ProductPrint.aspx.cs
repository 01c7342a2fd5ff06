/*
 * Renders a printable view of one product chosen by the ProdCode query-string value. Labels are
 * filled from Product.Get_ProductByID and the logo from Company.Get_Items. View 0 shows the
 * product, and view 1 appears when ProdCode is missing or any step of loading the product fails.
 * GetPrice builds the price HTML and prepends a struck-through old price when one is positive.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RAD.en
{
    public partial class ProductPrint : System.Web.UI.Page
    {
        Product ProdClass = new Product();
        DataTable ProdTable = new DataTable();
        Company CompClass = new Company();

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

        /// <summary>
        /// For example, pprice 1000 with oldprice "1200" gives the struck old price followed by the
        /// current one. Oldprice "0" or empty gives only the current price, and pprice 0 gives "".
        /// A non-numeric oldprice makes Convert.ToInt64 throw, and the whole result becomes "".
        /// </summary>
        public string GetPrice(long pprice , string oldprice)
        {
            try
            {
                ClsDate CDate = new ClsDate();
                string sta = "";
                if(pprice>0)
                {
                    sta = "<br/><span class=Price>" + CDate.ChangeStringToMoneyFa(pprice.ToString()) + " ریال</span><br/><br/>";
                    if (oldprice != "" && oldprice!=null)
                    {
                        if (Convert.ToInt64(oldprice) > 0)
                        {
                            sta = "<strike class=OldPrice>" + CDate.ChangeStringToMoneyFa(oldprice) + " ریال</strike>" + sta;
                        }
                    }                    
                    return sta;
                }
                return "";
            }
            catch { return ""; }
        }

        private void setDetails()
        {
            try { 
                // A non-numeric ProdCode throws here, and the outer catch switches to view 1.
                int PId = Convert.ToInt32(Request.QueryString["ProdCode"]);
                ProdTable = ProdClass.Get_ProductByID(PId,1);
                // Rows[0] on an empty table throws, so an unknown product id also lands on view 1.
                lbl_PName.Text = ProdTable.Rows[0]["Name"].ToString();
                lbl_Category.Text = ProdTable.Rows[0]["Category"].ToString();
                lbl_SmallDesc.Text = ProdTable.Rows[0]["SmallDesc"].ToString();
                lbl_Price.Text = GetPrice(Convert.ToInt64(ProdTable.Rows[0]["PPrice"]), ProdTable.Rows[0]["OldPrice"].ToString());
                lbl_CommentLong.Text = ProdTable.Rows[0]["Comment"].ToString();
                Img_LargeImage.ImageUrl =
                     "../../smallpic/" + ProdTable.Rows[0]["smallpic"].ToString();
                // Set only after every label is filled, so a failure part-way never shows a
                // half-filled product view.
                MultiView1.ActiveViewIndex = 0;
                // The logo has its own try, so a missing company row leaves the product visible
                // without a logo instead of switching to view 1.
                try
                {
                    DataTable dtItem = CompClass.Get_Items(1);
                    Img_Logo.ImageUrl =
                     "../../eimg/" + dtItem.Rows[0]["Logo"].ToString();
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
