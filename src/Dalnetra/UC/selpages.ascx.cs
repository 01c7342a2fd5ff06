/*
 * Edits the HTML body of a page chosen in Drp_Page for the admin language, using a RadEditor.
 * SetEdit loads that page and records in hidden fields whether it exists: "edit" with its Id and
 * MenuID, or "new" with MenuID "-2". Btn_InsertMenu_Click saves through TPage.InsertUpdate
 * according to that mode, then reloads. Changing the dropdown reloads the editor, so unsaved text
 * is discarded.
 */
using System;
using System.Configuration;
using System.Data; 
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Reflection ;
using Telerik.WebControls;
namespace RAD.Dalnetra.UC
{
    public partial class selpages : BaseClass.UnSecureForm
    {
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            #region
            // For one browser name, two non-public RadEditor fields are set to true by reflection.
            // This runs before the try block, so an exception here is not swallowed.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                // Getting the FieldInfo
                FieldInfo NFI1 = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", BindingFlags.Instance | BindingFlags.NonPublic);
                // Setting the Value for the Instance
                NFI1.SetValue(RadEditor1, true);
                // Getting the FieldInfo
                FieldInfo NFI2 = typeof(RadEditor).GetField("_isSupportedBrowser", BindingFlags.Instance | BindingFlags.NonPublic);
                // Settings the Value for the Instance
                NFI2.SetValue(RadEditor1,true); 
            }
            #endregion
            try
            {
                // Language "1" switches the editor to the defaultrtl skin.
                if (CurrentLangAdmin == "1")
                    RadEditor1.Skin = "defaultrtl";
                  
                if (!IsPostBack)
                {
                    // A query-string value of "contact" preselects the pcontact page before the
                    // first load. Any other value keeps the dropdown's default.
                    if (Request.QueryString["pageis"] != null)
                    {
                        if (Request.QueryString["pageis"].ToString() == "contact") 
                            Drp_Page.SelectedValue = "pcontact";
                    }
                    SetEdit();
                }
            }
            catch { }
        }
        
        private void SetEdit()
        {
            try
            {
                DataTable dt= PageClass.SelByPName(Convert.ToInt32(CurrentLangAdmin), Drp_Page.SelectedValue);
                // Zero rows means the page has no stored body yet, so the form switches to "new"
                // with an empty editor.
                if (dt.Rows.Count > 0)
                {
                    RadEditor1.Html = dt.Rows[0]["Body"].ToString();
                    HiddenField_Mode.Value = "edit";
                    HiddenField_ID.Value = dt.Rows[0]["Id"].ToString();
                    HiddenField_MenuID.Value =dt.Rows[0]["MenuID"].ToString();
                }
                else 
                {   //ADD New Page
                    HiddenField_MenuID.Value = "-2";
                    HiddenField_Mode.Value = "new";              
                    RadEditor1.Html = "";
                }
            }
            catch {}
        }
        
        private void formCleaner()
        {
            RadEditor1.Html = "";
        }
        
        protected void Btn_InsertMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (HiddenField_Mode.Value == "new")
                {                   
                    // New mode passes -1 where edit mode passes the stored Id. All other arguments
                    // are identical in both branches.
                    PageClass.InsertUpdate(HiddenField_MenuID.Value, Convert.ToInt32(CurrentLangAdmin),"1", Drp_Page.SelectedItem.Text ,Drp_Page.SelectedValue, RadEditor1.Html, "","","",100,-1);
                }
                else if (HiddenField_Mode.Value == "edit")
                {                  
                    PageClass.InsertUpdate(HiddenField_MenuID.Value,Convert.ToInt32(CurrentLangAdmin), "1", Drp_Page.SelectedItem.Text ,Drp_Page.SelectedValue, RadEditor1.Html, "","","",100,Convert.ToInt32(HiddenField_ID.Value));
                }
                // Reloading refreshes the hidden mode, Id and MenuID from storage for the next
                // save.
                SetEdit();
                ShowMessage("عملیات مورد نظر با موفقیت انجام گردید", BaseClass.MessageType.FinalAction);
            }
            catch {ShowMessage("بروز خطا", BaseClass.MessageType.Error);}
        }
        protected void Drp_Page_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEdit();
        }
    }
}
