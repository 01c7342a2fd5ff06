using System;
using RAD.BaseClass;


namespace RAD.fa.UC
{
    //------------------------------------------------------------------
    public partial class join : UnSecureForm
    {
        private TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                    MultiView3.ActiveViewIndex = 0;

                // This reads the "jobs" page body on every request. With no row, it throws and the
                // content stays empty.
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
                    // Integer division truncates. A 205,823-byte file gives 200 and passes, while
                    // 205,824 bytes gives 201 and is rejected.
                    if (FileUpload1.PostedFile.ContentLength / 1024 > 200)
                    {
                        ShowMessage("حداكثر حجم مجاز برای فایل  200 كیلوبایت میباشد", MessageType.Error);
                        return;
                    }

                    // The type reported with the upload is compared in lowercase; only the PDF,
                    // DOC and DOCX types pass.
                    if (FileUpload1.PostedFile.ContentType.ToLower() != "application/pdf" &&
                        FileUpload1.PostedFile.ContentType.ToLower() != "application/msword" &&
                        FileUpload1.PostedFile.ContentType.ToLower() != "application/vnd.openxmlformats-officedocument.wordprocessingml.document")
                    {
                        ShowMessage("فرمت فایل غیر مجاز میباشد", MessageType.Error);
                        return;
                    }

                    Mailer mailer = new Mailer();

                    // View 1 is shown on success. View 2 is shown when the mailer returns false or
                    // anything throws, while validation errors keep the form view.
                    if (mailer.SendResume(txb_Name.Text, txb_Email.Text, txb_Comments.Text, getLanguageID(), txb_phone.Text, FileUpload1,
                        Drp_Madrak.SelectedValue, Drp_Mojarad.SelectedValue))
                        MultiView3.ActiveViewIndex = 1;
                    else
                        MultiView3.ActiveViewIndex = 2;
                }
                else
                {
                    ShowMessage("فایل رزومه انتخاب نشده است", MessageType.Error);
                    return;
                }
            }
            catch
            {
                MultiView3.ActiveViewIndex = 2;
            }
        }
    }
    //------------------------------------------------------------------
}
