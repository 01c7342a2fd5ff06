/*
 * Edits the shop settings for the current admin language. On the first request, setEdit loads the
 * stored row into checkboxes and number boxes, or fills defaults when there is none.
 * HiddenField_ID carries that row's id, or -1, to Btn_Update_Click, which sends every value to
 * SettEshop.InsertUpdate. Failures in either step show an error and switch to view 1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;




namespace RAD.Dalnetra.UC
{
    public partial class settingeshop : BaseClass.UnSecureForm
    {
        SettEshop SettClass = new SettEshop();
        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (!IsPostBack)
            {
                MultiView1.ActiveViewIndex = 0;
                setEdit();

            }
        }

        private void setEdit()
        {
            try
            {
                DataTable dt = SettClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (dt.Rows.Count > 0)
                {


                    txb_ProdImgW.Text = dt.Rows[0]["ProdImgW"].ToString();
                    // Stored <br/> tags become newlines for editing; the save turns newlines back
                    // into <br/>.
                    txb_SendMailBuyText.Text = dt.Rows[0]["SendMailBuyText"].ToString().Replace("<br/>", "\r\n"); ;
                    Ch_BuyEmail.Checked = Convert.ToBoolean(dt.Rows[0]["SendMailBuy"]);
                    Ch_ActiveSale.Checked = Convert.ToBoolean(dt.Rows[0]["ActiceProdsForSale"]);
                    Ch_FastBuy.Checked = Convert.ToBoolean(dt.Rows[0]["FastBuy"]);

                    Txb_Columns.Text = dt.Rows[0]["ProdColumnList"].ToString();
                    Txb_ColumnsGall.Text = dt.Rows[0]["ProdGallColCount"].ToString();
                    Txb_GalImgW.Text = dt.Rows[0]["ProdGallImgW"].ToString();

                    Ch_CashPaid.Checked =Convert.ToBoolean( dt.Rows[0]["CashBuy"]);
                    Ch_FishPaid.Checked =Convert.ToBoolean( dt.Rows[0]["FishBuy"]);
                    Ch_OnlinePaid.Checked = Convert.ToBoolean(dt.Rows[0]["OnlineBuy"]);

                    HiddenField_ID.Value = dt.Rows[0]["id"].ToString();


                }
                else
                {
                    // Without a row, the form starts at 3 columns for both lists and 120 for both
                    // image widths.
                    HiddenField_ID.Value = "-1";
                    Txb_Columns.Text = Txb_ColumnsGall.Text = "3";
                    Txb_GalImgW.Text = txb_ProdImgW.Text = "120";
                }
            }
            catch
            {
                ShowMessage("بروز خطا در سیستم", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 1;
            }
        }
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {

                // Each checkbox is sent as 1 or 0. A blank or non-numeric width or column count
                // makes Convert.ToInt32 throw, which ends in the error view.
                SettClass.InsertUpdate(Convert.ToInt32(CurrentLangAdmin),
                    Convert.ToInt32(txb_ProdImgW.Text), 0, Convert.ToInt32(Ch_BuyEmail.Checked), txb_SendMailBuyText.Text.Replace("\r\n", "<br/>"),
                    Convert.ToInt32(Ch_ActiveSale.Checked), Convert.ToInt32(HiddenField_ID.Value),
                    Convert.ToInt32(Txb_Columns.Text), Convert.ToInt32(Txb_GalImgW.Text), Convert.ToInt32(Txb_ColumnsGall.Text), Convert.ToInt32(Ch_FastBuy.Checked), Convert.ToInt32(Ch_CashPaid.Checked),
                    Convert.ToInt32(Ch_FishPaid.Checked), Convert.ToInt32(Ch_OnlinePaid.Checked));

                ShowMessage("عملیات مورد نظر با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch
            {
                ShowMessage("بروز خطا در سیستم", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 1;
            }

        }
    }
}
