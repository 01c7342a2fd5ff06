/*
 * Shows the jobs page text and handles a resume form whose uploaded file is passed to
 * Mailer.SendResume. Page_Load selects the form view on first load, and on every load it fills
 * lbl_Content from the body of the page named "jobs", blanking it on any error. Btn_Send_Click
 * requires an attached file of at most 200 KB, measured by integer division, with a PDF or Word
 * MIME type. A true result from SendResume shows view 1; a false result or any exception shows
 * view 2.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using RAD.BaseClass;

namespace RAD.en.UC
{
    public partial class join : UnSecureForm
    {
        TPage PageClass = new TPage();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                    MultiView3.ActiveViewIndex =0;

                
                // This runs on postbacks as well; an empty result makes Rows[0] throw, and the
                // catch then leaves the content blank.
                lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "jobs").Rows[0]["Body"].ToString(); 
                

            }
            catch
            {
                lbl_Content.Text = "";
            }
        }

        protected void Btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                if (FileUpload1.HasFile)
                {
                    // Integer division: 205,823 bytes gives 200 and passes, while 205,824 gives
                    // 201 and is rejected.
                    if ((FileUpload1.PostedFile.ContentLength / 1024) > 200)
                    {
                        ShowMessage("File Size Less Than 200kb Required",  MessageType.Error);
                        return;
                    }
                    
                    // The browser-reported content type is lowercased and compared with the PDF,
                    // .doc and .docx types; the file name's extension is not checked.
                    if (FileUpload1.PostedFile.ContentType.ToLower() != "application/pdf" && FileUpload1.PostedFile.ContentType.ToLower() != "application/msword" && FileUpload1.PostedFile.ContentType.ToLower() != "application/vnd.openxmlformats-officedocument.wordprocessingml.document")
                    {
                        ShowMessage("Invalid File Format",  MessageType.Error);
                        return;
                    }

                    Mailer m = new Mailer();
                    if (m.SendResume(txb_Name.Text, txb_Email.Text, txb_Comments.Text, getLanguageID(), txb_phone.Text, FileUpload1, "--", Drp_Mojarad.SelectedValue))                        
                        MultiView3.ActiveViewIndex = 1;
                    else
                        MultiView3.ActiveViewIndex = 2;
                }
                else
                {
                    ShowMessage("Please Attach Your Resume File",  MessageType.Error);
                    return;
                }
            }
            catch
            {
                MultiView3.ActiveViewIndex = 2;
            }
        }
    }
}
