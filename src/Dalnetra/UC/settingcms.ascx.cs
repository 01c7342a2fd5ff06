/*
 * Edits the company and site settings for the current admin language. On the first request,
 * setEdit copies the stored row into the form. HiddenField_ID carries the row id (or -1) and
 * HiddenField_Img carries the logo file name across the postback to Btn_Update_Click, which saves
 * an optional new logo and passes every field to Company.InsertUpdate. Any exception in either
 * step shows an error message and switches the MultiView to view 1.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;




namespace RAD.Dalnetra.UC
{
    public partial class settingcms : BaseClass.UnSecureForm
    {
        Company CompClass = new Company();
        protected void Page_Load(object sender, EventArgs e)
        {
           
            // Filling the form only on the first request keeps a postback from overwriting what
            // the user typed before the update handler reads it.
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
                DataTable dt = CompClass.Get_Items(Convert.ToInt32(CurrentLangAdmin));
                if (dt.Rows.Count > 0)
                {


                    txb_AdminName.Text = dt.Rows[0]["AdminName"].ToString();
                    txb_CoAddress.Text = dt.Rows[0]["CoAddress"].ToString();
                    txb_CoDesc.Text = dt.Rows[0]["CoDesc"].ToString();
                    txb_CoDomain.Text = dt.Rows[0]["CoDomain"].ToString();
                    txb_CoName.Text = dt.Rows[0]["CoName"].ToString();
                    txb_CoTitle.Text = dt.Rows[0]["CoTitle"].ToString();
                    txb_Email.Text = dt.Rows[0]["Email"].ToString();
                    txb_Fax.Text = dt.Rows[0]["Fax"].ToString();
                    txb_Mobile.Text = dt.Rows[0]["Mobile"].ToString();
                    txb_tel.Text = dt.Rows[0]["Tel"].ToString();

                    lbl_HidLogo.Text = dt.Rows[0]["Logo"].ToString();
                    Img_Logo.ImageUrl = "../../eimg/" + dt.Rows[0]["Logo"].ToString();

                    HiddenField_Img.Value = dt.Rows[0]["Logo"].ToString();
                    txb_Description.Text = dt.Rows[0]["Description"].ToString();
                    txb_Keyword.Text = dt.Rows[0]["Keyword"].ToString();
                    txb_PageTitle.Text = dt.Rows[0]["PageTitle"].ToString();
                    txb_NewsImgW.Text = dt.Rows[0]["NewsImgW"].ToString();
                    txb_AdsImgW.Text = dt.Rows[0]["AdsImgW"].ToString();
                    txb_HomeNewsCount.Text = dt.Rows[0]["NewsHomeCount"].ToString();
                    // Line breaks are stored as <br/> tags; here they become newlines for editing,
                    // and the save converts them back.
                    txb_RegWelcomeText.Text = dt.Rows[0]["RegWelcomeMsg"].ToString().Replace("<br/>", "\r\n"); ;
                    Ch_RegEmail.Checked = Convert.ToBoolean( dt.Rows[0]["RegWelcomeEmail"]);

                    txb_GallImgW.Text = dt.Rows[0]["GallImgW"].ToString();
                    txb_GallColCount.Text = dt.Rows[0]["GallColCount"].ToString();

                    HiddenField_ID.Value = dt.Rows[0]["id"].ToString();


                }
                else
                {
                    // With no row for this language, -1 is the id that InsertUpdate receives on
                    // save.
                    HiddenField_ID.Value = "-1";

                }
            }
            catch
            {
                // This also catches a missing column or a flag value that Convert.ToBoolean cannot
                // read.
                ShowMessage("بروز خطا در سیستم", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 1;
            }
        }
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a new upload, the logo name kept in the hidden field is saved again, so
                // the existing logo stays.
                string Img = HiddenField_Img.Value;
                if (FileUpload1.HasFile)
                {
                    // Path.GetFileName drops any client-side folder from the name. The file is
                    // rejected before anything is saved if its extension does not belong to an
                    // installed image decoder.
                    Img = Path.GetFileName(FileUpload1.FileName);
                    if (!IsImageFileName(Img))
                    {
                        ShowMessage("بروز خطا در سیستم", BaseClass.MessageType.Error);
                        MultiView1.ActiveViewIndex = 1;
                        return;
                    }
                    FileUpload1.SaveAs(Server.MapPath("../eimg/") + Img);


                }

                // Numeric boxes go through Convert.ToInt32, so non-numeric text throws and ends in
                // the catch. Checkbox states are passed as 1 or 0.
                CompClass.InsertUpdate(txb_Fax.Text, txb_Mobile.Text, txb_CoAddress.Text, txb_tel.Text, txb_CoDomain.Text, txb_CoDesc.Text,
                    Convert.ToInt32(CurrentLangAdmin), 1, txb_CoTitle.Text, txb_Email.Text, txb_Keyword.Text, txb_CoName.Text, txb_AdminName.Text, Img,
                    Convert.ToInt32(HiddenField_ID.Value), txb_Description.Text, txb_PageTitle.Text, Convert.ToInt32(txb_NewsImgW.Text),
                    Convert.ToInt32(txb_AdsImgW.Text), Convert.ToInt32(txb_HomeNewsCount.Text), Convert.ToInt32(Ch_RegEmail.Checked), txb_RegWelcomeText.Text.Replace("\r\n", "<br/>"),
                    Convert.ToInt32(txb_GallImgW.Text), Convert.ToInt32(txb_GallColCount.Text));
                // Storing the saved name means a later update without an upload keeps this logo.
                HiddenField_Img.Value = Img;

                ShowMessage("عملیات مورد نظر با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch
            {
                ShowMessage("بروز خطا در سیستم", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 1;
            }

        }

        // the uploads of every screen are kept to these types: pictures, and for attachments the documents and archives below
        public static bool IsImageFileName(string fileName)
        {
            // The extension, dot included, is compared with every pattern of each installed GDI+
            // image decoder. For example, "*.JPG" is trimmed to ".JPG" and matches "photo.jpg",
            // ignoring case. A name with no extension is rejected at once.
            string ext = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(ext))
                return false;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                foreach (string pattern in codec.FilenameExtension.Split(';'))
                {
                    if (string.Equals(pattern.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            return false;
        }

        public static bool IsAttachmentFileName(string fileName)
        {
            // The lower-cased extension is checked against a fixed list of document, archive and
            // media types; anything IsImageFileName accepts also passes.
            string ext = Path.GetExtension(fileName).ToLower();
            return IsImageFileName(fileName) || Array.IndexOf(new string[] { ".pdf", ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx", ".txt", ".rtf", ".zip", ".rar", ".7z", ".mp3", ".mp4", ".wmv", ".flv", ".swf" }, ext) >= 0;
        }
    }
}
