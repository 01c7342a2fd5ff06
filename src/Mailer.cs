/*
 * Builds and sends the site's notification emails: order codes, job applications, contact and
 * product requests, forwarded messages, password reminders, order alerts, registration welcomes,
 * group mailings and ready-made HTML forms. Each send creates a new SmtpClient and passes it
 * through UsePickup, so the delivery method and pickup directory come from the smtp section of
 * mailSettings. It then fills a UTF-8 HTML MailMessage whose body is either a template file with
 * ###Marker### text replaced by argument values, or concatenated label rows. Recipients and site
 * details come from row 0 of tables returned by the Company and Account objects. Failures are
 * caught, so bool methods return false and void methods end quietly.
 */
using System;
using System.Net.Mail;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;

namespace RAD
{
    /// <summary>
    /// The Page base class supplies the Server.MapPath calls that resolve the template files
    /// against the site root. No method depends on a call made earlier on the same instance, so the
    /// methods can be called in any order.
    /// </summary>
    public class Mailer : System.Web.UI.Page
    {
        /// <summary>
        /// Row 0 of the tables returned by Get_Items and Get_ItemsForMail is read for Email,
        /// CoName, CoTitle, CoDomain, Logo and RegWelcomeMsg, depending on the method.
        /// </summary>
        private Company CompClass = new Company();
        private Account AccClass = new Account();
        /// <summary>
        /// SendRequest, SendFriend, FPass, SendForm_Obvavik_OnlineSupport and SendForm overwrite
        /// this on each call, so it holds only the table from the most recent of those calls. The
        /// other methods use locals instead.
        /// </summary>
        DataTable CTable;
        /// <summary>
        /// Written only by FPass, which reads its Password column.
        /// </summary>
        DataTable AcTable;
        
        /// <summary>
        /// Sends the buyer a mail built from MailTemp.txt, with the four order values put in place
        /// of their markers. Any error, including a missing template or a bad address, ends the
        /// method without sending and without telling the caller.
        /// </summary>
        public void SendOrder(string SaleCode, string TransId, string PinCode, string SerialPin, string UserEmail)
        {            
            try
            {
                // A missing template throws here, before any mail object exists, and the catch
                // below swallows the exception.
                FileStream FS = new FileStream(Server.MapPath("~/MailTemp.txt"), FileMode.Open, FileAccess.Read);
                StreamReader SR = new StreamReader(FS);
                string Body = SR.ReadToEnd();
                // Closing the reader also closes the underlying FileStream, so FS needs no
                // separate Close.
                SR.Close();

                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                // An empty or malformed address throws here, and the catch ends the method with
                // nothing sent.
                Message.To.Add(UserEmail);
                Message.Subject = "بانك ملت - رمز شارژ خریداری شده";
                Message.IsBodyHtml = true;
                // String.Replace swaps every occurrence of the marker. A null argument removes the
                // marker instead of throwing.
                Body = Body.Replace("###SaleCode###", SaleCode);
                Body = Body.Replace("###TransId###", TransId);
                Body = Body.Replace("###PinCode###", PinCode);
                Body = Body.Replace("###SerialPin###", SerialPin);
                Message.Body = Body;
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
            }
            catch { /*with out error managment for user*/ }
        }

        /// <summary>
        /// Mails the applicant's details to the Email address in row 0 of the Get_Items(Lang)
        /// table, adding the uploaded file if there is one. The result is true only when Send
        /// returns without an exception. A missing settings row, an invalid address or a send error
        /// all give false.
        /// </summary>
        public bool SendResume(string FullName, string UserEmail, string Comment, int Lang, string Phone, FileUpload FileAttach, string Madrak, string Mojarad)
        {            
            try
            {
                //To tell which email will get this message (company's adminstration)
                DataTable tbParams = CompClass.Get_Items(Lang);

                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();        //To Send FileUpload Attachment
                // An empty settings table makes Rows[0] throw, which turns into a false result.
                Message.To.Add(tbParams.Rows[0]["Email"].ToString());
                Message.Subject = "New Job Request From Site , " + FullName;
                Message.IsBodyHtml = true;

                // Each field becomes one bold label followed by its value and a line break.
                // Argument values are inserted exactly as given.
                Message.Body = "<font face='Tahoma' size='2'><strong>نام کامل : </strong></font>" + FullName + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>ایمیل : </strong></font>" + UserEmail + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>تلفن : </strong></font>" + Phone + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>مدرک تحصیلی : </strong></font>" + Madrak + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>وضعیت تاهل : </strong></font>" + Mojarad + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>پیام : </strong></font>" + Comment + "<br>";
                
                // The attachment wraps the posted file's stream, which is read during Send. The
                // uploaded file name becomes the attachment name.
                if (FileAttach.HasFile) Message.Attachments.Add(new System.Net.Mail.Attachment(FileAttach.PostedFile.InputStream, FileAttach.FileName));
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                // With SpecifiedPickupDirectory delivery, a successful Send means the message file
                // was written to the pickup folder, not that it reached the recipient.
                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sends the four contact fields to a fixed recipient. It reads no settings table, so it
        /// still works when the Company tables are empty.
        /// </summary>
        public bool SendContact(string FullName, string UserEmail, string Comment, int Lang, string Phone)
        {
            try
            {
                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add("contact@portal.example");
                Message.Subject = "New Contact From Site";
                Message.IsBodyHtml = true;

                Message.Body = "<font face='Tahoma' size='2'><strong>نام کامل : </strong></font>" + FullName + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>ایمیل : </strong></font>" + UserEmail + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>تلفن : </strong></font>" + Phone + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>پیام : </strong></font>" + Comment + "<br>";
                
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes its recipient from Get_ItemsForMail rather than Get_Items and stores that table in
        /// CTable. Any failure returns false.
        /// </summary>
        public bool SendRequest(string FullName, string UserEmail, string Company, string Request, string ProductName, string ProdCategory, string Price, int Lang)
        {
            try
            {
                CTable = CompClass.Get_ItemsForMail(Lang);
                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(CTable.Rows[0]["Email"].ToString());
                Message.Subject = "New Request From Site";
                Message.IsBodyHtml = true;

                Message.Body = "<font face='Tahoma' size='2'><strong>Full Name : </strong></font>" + FullName + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Email : </strong></font>" + UserEmail + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Company : </strong></font>" + Company + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Request : </strong></font>" + Request + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Product Name : </strong></font>" + ProductName + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Category : </strong></font>" + ProdCategory + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Price : </strong></font>" + Price + "<br>";
                
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sends the caller-supplied comment to RCVEmail, followed by the CoDomain value from the
        /// Get_ItemsForMail(Lang) row.
        /// </summary>
        public bool SendFriend(string RCVEmail, string SenderEmail, string Comment, int Lang)
        {
            try
            {
                CTable = CompClass.Get_ItemsForMail(Lang);
                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(RCVEmail);
                Message.Subject = "Easy Shopping";
                Message.IsBodyHtml = true;

                // The comment is HTML-encoded, so "<b>hi</b>" arrives as "&lt;b&gt;hi&lt;/b&gt;"
                // and is shown as literal text rather than as markup.
                Message.Body = "<font face='Tahoma' size='2'><strong>" + HttpUtility.HtmlEncode(Comment) + "</strong></font><br><br>";
                Message.Body = Message.Body + CTable.Rows[0]["CoDomain"].ToString() + "<br>";
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Looks up the account for myEmail through GetFPass and mails its Password column back to
        /// that address. The company name and domain are taken from the language-1 settings row.
        /// </summary>
        public bool FPass(string myEmail)
        {
            try
            {
                // Settings are loaded before the account lookup, so an empty settings table fails
                // only later, at the CoName read, and returns false.
                CTable = CompClass.Get_Items(1);
                AcTable = AccClass.GetFPass(myEmail, 1);
                // When no account matches, the method returns false without sending. The caller
                // gets the same value as for a send failure.
                if (AcTable.Rows.Count > 0)
                {                    
                    SmtpClient SmtpMail = new SmtpClient();
                    UsePickup(SmtpMail);

                    MailMessage Message = new MailMessage();
                    Message.To.Add(myEmail);
                    Message.Subject = "Your Password -- From " + CTable.Rows[0]["CoName"].ToString();
                    Message.IsBodyHtml = true;

                    Message.Body = "<font face='Tahoma' size='2'><strong>Dear Customer" +
                         "<br>Your Password is : " +  AcTable.Rows[0]["Password"].ToString() + 
                        "</strong></font><br><br>";
                    Message.Body = Message.Body + CTable.Rows[0]["CoDomain"].ToString() + "<br>";
                    Message.BodyEncoding = System.Text.Encoding.UTF8;
                    SmtpMail.Send(Message);
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sends a new-order alert to recEmail using MailTemp_Buy.txt. UserEmail appears only
        /// inside the body, as a marker value, and never as a recipient.
        /// </summary>
        public void SendOrderAlert_Pend(string OrderId, string recEmail, string UserEmail, string body, int Lang, string TotalPrice)
        {            
            try
            {
                DataTable tbParam = CompClass.Get_Items(Lang);
                FileStream FS = new FileStream(Server.MapPath("~/MailTemp_Buy.txt"), FileMode.Open, FileAccess.Read);
                StreamReader SR = new StreamReader(FS);
                string Bodymail = SR.ReadToEnd();
                SR.Close();

                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(recEmail);
                Message.Subject = tbParam.Rows[0]["CoTitle"].ToString() + " - سفارش جدید";
                Message.IsBodyHtml = true;

                Bodymail = Bodymail.Replace("###SiteUrl###", tbParam.Rows[0]["CoDomain"].ToString());
                // The logo path joins CoDomain, "/eimg/" and Logo. For example, CoDomain "site"
                // and Logo "a.png" give "site/eimg/a.png".
                Bodymail = Bodymail.Replace("###Logo###", tbParam.Rows[0]["CoDomain"].ToString() + "/eimg/" + tbParam.Rows[0]["Logo"].ToString());
                Bodymail = Bodymail.Replace("###Title###", tbParam.Rows[0]["CoTitle"].ToString());
                // The caller's body text fills the AdminMsg slot of the template.
                Bodymail = Bodymail.Replace("###AdminMsg###", body);
                Bodymail = Bodymail.Replace("###UserEmail###", UserEmail);
                Bodymail = Bodymail.Replace("###OrderId###", OrderId);
                // TotalPrice is followed by a space and a fixed currency suffix. For example,
                // "1500" becomes "1500" plus that suffix.
                Bodymail = Bodymail.Replace("###TotalPrice###", TotalPrice + " ریال");

                Message.Body = Bodymail;
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
            }
            catch { /*with out error managment for user*/ }
        }

        /// <summary>
        /// Sends the welcome mail with the new user's name and password. The template is chosen by
        /// Lang, and the site details come from the Get_Items(Lang) row.
        /// </summary>
        public void SendRegWelcome(string UserName, string Pass, string UserEmail, int Lang)
        {
            try
            {
                DataTable tbParam = CompClass.Get_Items(Lang);
                string Lang_Str = "~/MailTemp.txt";
                // Only Lang 0 selects the English template. Every other value uses MailTemp.txt,
                // the file SendOrder also fills. Markers a method does not replace stay in the
                // sent text exactly as written.
                if (Lang == 0) Lang_Str = "~/MailTemp_en.txt";

                FileStream FS = new FileStream(Server.MapPath(Lang_Str), FileMode.Open, FileAccess.Read);
                StreamReader SR = new StreamReader(FS);
                string Bodymail = SR.ReadToEnd();
                SR.Close();

                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(UserEmail);
                Message.Subject = tbParam.Rows[0]["CoTitle"].ToString();
                Message.IsBodyHtml = true;
                Bodymail = Bodymail.Replace("###SiteUrl###", tbParam.Rows[0]["CoDomain"].ToString());
                Bodymail = Bodymail.Replace("###Logo###", tbParam.Rows[0]["CoDomain"].ToString() + "/eimg/" + tbParam.Rows[0]["Logo"].ToString());
                Bodymail = Bodymail.Replace("###Title###", tbParam.Rows[0]["CoTitle"].ToString());
                // The template's AdminMsg slot gets the RegWelcomeMsg column instead of caller
                // text.
                Bodymail = Bodymail.Replace("###AdminMsg###", tbParam.Rows[0]["RegWelcomeMsg"].ToString());
                Bodymail = Bodymail.Replace("###UserName###", UserName);
                Bodymail = Bodymail.Replace("###Password###", Pass);

                Message.Body = Bodymail;
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
            }
            catch { /*with out error managment for user*/ }
        }


        /// <summary>
        /// Fills obvavik_MailTemp1.txt with the application form fields and mails it, with the
        /// uploaded file if there is one, to the Email address in the language-1 settings row.
        /// </summary>
        public bool SendForm_Obvavik_RESUME(string Name, string Birth, string Sex, string Marriage, string Child, string Military, string Tel, string Mobile, string Insurance,
          string Address, string Certificate1, string Certificate2, string Field1, string Field2, string CertPlace1, string CertPlace2, string CertYear1, string CertYear2,
          string WorkPlace, string WorkTel, string Masooliat, string Modat, string From, string To, string MoarefName1, string MoarefName2, string MoarefJob1, string MoarefJob2,
          string MoarefTel1, string MoarefTel2, string English, string Type, string Word, string Excel, string Outlook, string txb_Other1, string txb_Other2, string txb_Other3,
          string drp_Other1, string drp_Other2, string drp_Other3, string Hoghoogh, string Desc, FileUpload Resume)  
        {
            try
            {
                //To tell which email will get this message (company's adminstration)
                DataTable tbParams = CompClass.Get_Items(1);

                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                // The message is created before the template is read. If the read throws, the
                // catch returns false and the message is never sent.
                MailMessage Message = new MailMessage();        //To Send FileUpload Attachment
                Message.To.Add(tbParams.Rows[0]["Email"].ToString());
                Message.Subject = "فرم استخدام جدید از طرف سایت";
                Message.IsBodyHtml = true;

                FileStream FS = new FileStream(Server.MapPath("~/obvavik_MailTemp1.txt"), FileMode.Open, FileAccess.Read);
                StreamReader SR = new StreamReader(FS);
                string Body = SR.ReadToEnd();
                SR.Close();

                // Replacements run in order on the growing text. A value that contains a later
                // marker, such as a Name holding "###Address###", is itself replaced when that
                // later step runs.
                Body = Body.Replace("###Name###", Name);
                Body = Body.Replace("###Birth###", Birth);
                Body = Body.Replace("###Sex###", Sex);
                Body = Body.Replace("###Marriage###", Marriage);
                Body = Body.Replace("###Child###", Child);
                Body = Body.Replace("###Military###", Military);
                Body = Body.Replace("###Tel###", Tel);
                Body = Body.Replace("###Mobile###", Mobile);
                Body = Body.Replace("###Insurance###", Insurance);
                Body = Body.Replace("###Address###", Address);
                // The numbered fields use markers ending in q, such as ###Certificate1q###. The
                // template must spell them the same way, or those slots stay as literal text.
                Body = Body.Replace("###Certificate1q###", Certificate1);
                Body = Body.Replace("###Certificate2q###", Certificate2);
                Body = Body.Replace("###Field1q###", Field1);
                Body = Body.Replace("###Field2q###", Field2);
                Body = Body.Replace("###CertPlace1q###", CertPlace1);
                Body = Body.Replace("###CertPlace2q###", CertPlace2);
                Body = Body.Replace("###CertYear1q###", CertYear1);
                Body = Body.Replace("###CertYear2q###", CertYear2);
                Body = Body.Replace("###WorkPlace###", WorkPlace);
                Body = Body.Replace("###WorkTel###", WorkTel);
                Body = Body.Replace("###Masooliat###", Masooliat);
                Body = Body.Replace("###Modat###", Modat);
                Body = Body.Replace("###From###", From);
                Body = Body.Replace("###To###", To);
                Body = Body.Replace("###MoarefName1q###", MoarefName1);
                Body = Body.Replace("###MoarefName2q###", MoarefName2);
                Body = Body.Replace("###MoarefJob1q###", MoarefJob1);
                Body = Body.Replace("###MoarefJob2q###", MoarefJob2);
                Body = Body.Replace("###MoarefTel1q###", MoarefTel1);
                Body = Body.Replace("###MoarefTel2q###", MoarefTel2);
                Body = Body.Replace("###English###", English);
                Body = Body.Replace("###Type###", Type);
                Body = Body.Replace("###Word###", Word);
                Body = Body.Replace("###Excel###", Excel);
                Body = Body.Replace("###Outlook###", Outlook);
                Body = Body.Replace("###txb_Other1q###", txb_Other1);
                Body = Body.Replace("###txb_Other2q###", txb_Other2);
                Body = Body.Replace("###txb_Other3q###", txb_Other3);
                Body = Body.Replace("###drp_Other1q###", drp_Other1);
                Body = Body.Replace("###drp_Other2q###", drp_Other2);
                Body = Body.Replace("###drp_Other3q###", drp_Other3);
                Body = Body.Replace("###Hoghoogh###", Hoghoogh);
                Body = Body.Replace("###Desc###", Desc);
                             
                Message.Body = Body;
                //send mail with attachment
                if (Resume.HasFile)
                {
                    // The attachment reads the posted stream during Send and keeps the uploaded
                    // file name.
                    Message.Attachments.Add(new Attachment(Resume.PostedFile.InputStream, Resume.FileName));
                }
                Message.BodyEncoding = System.Text.Encoding.UTF8;

                SmtpMail.Send(Message);
                return true;
            }
            catch (Exception)
            {
                // Any failure, from the settings lookup through Send, is reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Mails the support request fields as label rows to the Email address from
        /// Get_ItemsForMail(1), which is stored in CTable.
        /// </summary>
        public bool SendForm_Obvavik_OnlineSupport(string CompanyName, string Name, string Field, string Email, string City, string Tel, string Fax, string ProdSerial, string Creator, string ProdKind, string ProdModel)
        {
            try
            {
                CTable = CompClass.Get_ItemsForMail(1);
                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(CTable.Rows[0]["Email"].ToString());
                Message.Subject = "New Request From Site";
                Message.IsBodyHtml = true;

                Message.Body = "<font face='Tahoma' size='2'><strong>نام شرکت : </strong></font>" + CompanyName + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>نام متقاضی : </strong></font>" + Name + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>زمینه کاری : </strong></font>" + Field + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>Email : </strong></font>" + Email + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>استان - شهر : </strong></font>" + City + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>تلفن (شامل کد) : </strong></font>" + Tel + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>فاکس : </strong></font>" + Fax + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>شماره سریال دستگاه : </strong></font>" + ProdSerial + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>شرکت سازنده : </strong></font>" + Creator + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>نوع محصول : </strong></font>" + ProdKind + "<br>";
                Message.Body = Message.Body + "<font face='Tahoma' size='2'><strong>مدل : </strong></font>" + ProdModel + "<br>";

                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sends one shared message to each address in turn, each copy having a single To entry.
        /// The return value is the number of addresses given, not the number sent: three addresses
        /// with one failing still return 3.
        /// </summary>
        public int SendByGroup(string[] RCVEmail, string subject, string body, FileUpload attachment)
        {
            try
            {
                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);
                MailMessage Message = new MailMessage();
                Message.Subject = subject;
                Message.IsBodyHtml = true;
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                Message.Body = body;

                if (attachment.HasFile)
                {
                    // The attachment name keeps only the uploaded file's extension. For example,
                    // "cv.pdf" is sent as "attachment.pdf".
                    Attachment Att = new Attachment(attachment.FileContent, "attachment" + System.IO.Path.GetExtension(attachment.FileName));//Attachent handeler
                    Message.Attachments.Add(Att);
                }

                foreach (string email in RCVEmail)
                {
                    // A failure on one address skips only that recipient, and the loop moves on to
                    // the next one.
                    try
                    {
                        Message.To.Add(email);
                        if (attachment.HasFile) attachment.FileContent.Position = 0; // each mail reads the file from its start
                        SmtpMail.Send(Message);
                    }
                    catch { }
                    // Clearing runs after both success and failure, so a sent address is never
                    // carried over to the next recipient.
                    Message.To.Clear();
                }           
            }
            catch { }
            return RCVEmail.Length;
        }

        /// <summary>
        /// Mails a ready-made HTML body to the Email address in the language-0 settings row. Any
        /// attachment whose ContentStream is Stream.Null is left out.
        /// </summary>
        public bool SendHTMLPage(string body, params Attachment[] attch)
        {
            try
            {
                DataTable tbParam = CompClass.Get_Items(0);

                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(tbParam.Rows[0]["Email"].ToString());
                Message.Subject = "New App Form From shop.example";
                Message.IsBodyHtml = true;
                Message.BodyEncoding = System.Text.Encoding.UTF8;
                Message.Body = body;

                // For example, three attachments with the second on Stream.Null add two to the
                // message. A null element throws on ContentStream and makes the method return
                // false.
                for (int i = 0; i < attch.Length; i++)
                    if (attch[i].ContentStream != Stream.Null)
                        Message.Attachments.Add(attch[i]);

                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sends HTMLBody unchanged to the Email address in the language-1 settings row, which is
        /// stored in CTable. Any failure returns false.
        /// </summary>
        public bool SendForm(string HTMLBody)
        {
            try
            {
                CTable = CompClass.Get_Items(1);
                SmtpClient SmtpMail = new SmtpClient();
                UsePickup(SmtpMail);

                MailMessage Message = new MailMessage();
                Message.To.Add(CTable.Rows[0]["Email"].ToString());
                Message.Subject = "New Submit From Site";
                Message.IsBodyHtml = true;

                Message.Body = HTMLBody;

                Message.BodyEncoding = System.Text.Encoding.UTF8;
                SmtpMail.Send(Message);
                return true;
            }
            catch { return false; }
        }

        // Mono's SmtpClient does not take deliveryMethod/pickup directory from <mailSettings>: apply them here
        private static void UsePickup(SmtpClient SmtpMail)
        {
            // Every send in this class goes through here. An exception thrown here is caught by
            // the calling method's try, so that message is not sent.
            System.Net.Configuration.SmtpSection cfg = (System.Net.Configuration.SmtpSection)System.Configuration.ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            SmtpMail.DeliveryMethod = cfg.DeliveryMethod;
            // The pickup folder is copied only for SpecifiedPickupDirectory delivery. Other
            // delivery methods leave PickupDirectoryLocation untouched.
            if (cfg.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                SmtpMail.PickupDirectoryLocation = cfg.SpecifiedPickupDirectory.PickupDirectoryLocation;
        }
    }
}
