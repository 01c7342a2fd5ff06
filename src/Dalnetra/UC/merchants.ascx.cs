/*
 * Web user control that looks up the current MID for the merchant code chosen in Drp_Merchant and
 * lets it be saved back. On the first request Page_Load runs setEdit, which queries
 * MerClass.Get_MidByCode and either fills txb_CurrentMID and enables Btn_Update, or clears the
 * box, disables the button and shows a warning. Btn_Update_Click then sends the textbox text and
 * the selected code to Update_Merchant.
 */
namespace RAD.Dalnetra.UC
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class merchants : RAD.BaseClass.UnSecureForm
    {
        Merchants MerClass = new Merchants();
        System.Data.DataTable MerTable;
        protected System.Web.UI.WebControls.Image Image1;
        protected DropDownList Drp_Merchant;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txb_CurrentMID;
        protected Button Btn_Update;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {                
                // setEdit runs only on the first request, so on postbacks the textbox keeps
                // whatever the user typed and is not reloaded.
                if (!IsPostBack)
                {   
                    setEdit();
                }
            }
            catch
            {
            }
        }
        private void setEdit()
        {
            try
            {
                MerTable = MerClass.Get_MidByCode(Drp_Merchant.SelectedValue);
                if (MerTable.Rows.Count > 0)
                {
                    // Only the first row's MID is shown even if the lookup returns several rows.
                    txb_CurrentMID.Text = MerTable.Rows[0]["MID"].ToString();
                    Btn_Update.Enabled = true;
                }
                else
                {
                    txb_CurrentMID.Text = "";
                    Btn_Update.Enabled = false;
                    ShowMessage("هیچ حسابی موجود نمیباشد", RAD.BaseClass.MessageType.Warning);
                }
               
            }
            catch 
            {
            }
        }
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {           
                MerClass.Update_Merchant(txb_CurrentMID.Text, Drp_Merchant.SelectedValue);
                // Reached only when Update_Merchant throws nothing; any exception falls into the
                // empty catch, so a failed save shows no message at all.
                ShowMessage("تغییرات با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch 
            {
            }
        }
    }
}
