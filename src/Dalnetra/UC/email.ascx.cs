/*
 * Lets an admin pick recipient groups from a checkbox list and mail one subject, HTML body and
 * optional attachment to the user addresses of each checked group. On first load the list is
 * filled from the category store for the current admin language, and a fixed item with value 0 is
 * placed at the top. Before sending, relative /eimg/ image paths in the body are rewritten to
 * absolute http URLs built from the company domain. After a send the form is cleared and the list
 * rebuilt.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RadEditor = Telerik.WebControls.RadEditor;

namespace RAD.Dalnetra.UC
{
    public class email : BaseClass.UnSecureForm
    {
        Account AccClass = new Account();
        TCatg CatgClass = new TCatg();
        Mailer mClass = new Mailer();
        Company CompClass = new Company();

        protected LinkButton LinkButton1;
        protected MultiView MultiView1;
        protected View View1;
        protected CheckBoxList chGroups;
        protected TextBox Txb_Subject;
        protected FileUpload FileUpload1;
        protected RadEditor RadEditor2;
        protected Button Btn_Send;

        protected void Page_Load(object sender, EventArgs e)
        {
            // For Firefox clients, uses reflection to set two non-public fields of the editor
            // instance to true before the rest of the load runs.
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                System.Reflection.FieldInfo fi = typeof(RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                fi.SetValue(RadEditor2, true);

                System.Reflection.FieldInfo fi2 = typeof(RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                fi2.SetValue(RadEditor2, true);
            }
            try
            {
                // Admin language "1" switches the editor to its right-to-left skin.
                if (CurrentLangAdmin == "1")
                {
                    RadEditor2.Skin = "defaultrtl";
                }
                // Binding only on first load keeps the checked boxes across postbacks; rebinding
                // here would clear the selection before Btn_Send_Click reads it.
                if (!IsPostBack)
                {
                    this.BindRbtGroups();
                }
            }
            catch
            {

            }
        }
        private void formCleaner()
        {

            this.BindRbtGroups();
            Txb_Subject.Text = string.Empty;
            RadEditor2.Html = string.Empty;            
        }
        private void BindRbtGroups()
        {
            try
            {
                // Clearing first lets formCleaner call this again without duplicating items.
                chGroups.Items.Clear();
                DataTable ctable = CatgClass.GetAllCategories(Convert.ToInt32(CurrentLangAdmin), 103);
                for (int i = 0; i < ctable.Rows.Count; i++)
                {
                    // Each item gets the category name as its text and the category Id as its
                    // value, which getUsersEmailByGroupID later receives.
                    chGroups.Items.Insert(i, ctable.Rows[i]["CategoryName"].ToString());
                    chGroups.Items[i].Value = ctable.Rows[i]["Id"].ToString();
                }
                // Inserted at index 0 after the loop, so every category item shifts down one; when
                // checked, its value 0 is passed on as the group id.
                ListItem item = new ListItem("خبرنامه","0");
                chGroups.Items.Insert(0, item);

            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message,RAD.BaseClass.MessageType.Error);
            }
        }        
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            formCleaner();
        }
        protected string[] getUsersEmailByGroupID(string RoleID)
        {
            // The array has one entry per returned row, in row order; an empty table gives an
            // empty array.
            DataTable dt = AccClass.GetUserEmailByGroupID(Convert.ToInt32(CurrentLangAdmin), RoleID);
            string[] em = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                    em[i] = dt.Rows[i]["email"].ToString();
            }
            return em;
        }
        protected void Btn_Send_Click(object sender, EventArgs e)
        {
            string subject =Txb_Subject.Text.Trim();
            string _Body = RadEditor2.Html;   
            string cdamain = string.Empty;
            DataTable Ctable = new DataTable();
            // Only the first row's CoDomain is used; with no rows cdamain stays empty.
            Ctable = CompClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
            if (Ctable.Rows.Count > 0)
            {
                cdamain = Ctable.Rows[0]["CoDomain"].ToString();
            }
            _Body = _Body.Replace("/eimg/", "http://" + cdamain + "/eimg/");




            int emailcount = 0;
            // Each checked group is sent separately and the counts from SendByGroup are summed, so
            // a user in two checked groups is counted once per group.
            foreach (ListItem item in chGroups.Items)
            {
                if (item.Selected)
                    emailcount+=mClass.SendByGroup(this.getUsersEmailByGroupID(item.Value), subject, _Body, FileUpload1);
            }
            ShowMessage(string.Format("تعداد {0} ایمیل ارسال شد", emailcount.ToString()), RAD.BaseClass.MessageType.FinalAction);
            // Runs after the message so the subject, body and group selection are reset for the
            // next send.
            formCleaner();
        }
    }
}
