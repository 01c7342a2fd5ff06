/*
 * Form control for logged-in users that mails its own filled-in contents as HTML. Page_Load fills
 * both user name boxes and the intro text from the "resform" page, and redirects anonymous users
 * to a login page. The three date pickers are filled only on the first load. On send, up to three
 * uploaded files become attachments. Every control inside PersianForm is replaced by static text
 * through ReadOnlyControls, and the form is rendered to a string and passed to
 * Mailer.SendHTMLPage. The form is then hidden.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Net.Mail;
using System.Globalization;

namespace RAD.fa.UC
{
    public partial class faform : RAD.BaseClass.UnSecureForm
    {
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (isLoginbool())
                {
                    txb_Username.Text = txb_Username0.Text = MyUser_Name;
                    // If the page row is missing, Rows[0] throws and the catch leaves the content
                    // empty.
                    lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "resform").Rows[0]["Body"].ToString();
                }
                else
                    Response.Redirect("/fa/vlogin/7");
            }
            catch
            {
                lbl_Content.Text = "";
            }

            // Filling only on the first load keeps the user's chosen dates across postbacks.
            if (!Page.IsPostBack)
                setdate();
        }

        private void setdate()
        {
            PersianCalendar cl = new PersianCalendar();
            Drp_YearFrom2.Items.Clear();
            Drp_YearFrom0.Items.Clear();
            Drp_YearFrom1.Items.Clear();
            // Years run from the current Persian year down to 1300 inclusive, newest first, so a
            // current year Y gives Y - 1299 items in each list.
            for (int i = cl.GetYear(DateTime.Now); i >= 1300; i--)
            {
                Drp_YearFrom2.Items.Add(i.ToString());
                Drp_YearFrom0.Items.Add(i.ToString());
                Drp_YearFrom1.Items.Add(i.ToString());
            }
            // Selection is by index, so month 1 maps to item 0; this relies on the month lists
            // holding the months in order.
            Drp_MonthFrom0.SelectedIndex = Drp_MonthFrom1.SelectedIndex = Drp_MonthFrom2.SelectedIndex = cl.GetMonth(DateTime.Now) - 1; ;
            // Day d of the month selects item d - 1 in each day list.
            Drp_DayFrom0.SelectedIndex = Drp_DayFrom1.SelectedIndex = Drp_DayFrom2.SelectedIndex = cl.GetDayOfMonth(DateTime.Now) - 1;

        }

        protected void btn_Clear_Click(object sender, EventArgs e)
        {
            formCleaner();
        }

        private void formCleaner()
        {

        }

        protected void btn_Send_Click(object sender, EventArgs e)
        {
            Mailer mailer = new Mailer();
            Attachment attach1;
            try
            {
                // The file is renamed but keeps its extension, so "report.pdf" is attached as
                // "Attachment.pdf". Without a file, an empty stream named "Attachment" is used, so
                // SendHTMLPage always receives three attachments.
                if (FileUpload1.HasFile)
                    attach1 = new Attachment(FileUpload1.PostedFile.InputStream, "Attachment" + Path.GetExtension(FileUpload1.PostedFile.FileName));
                else
                    attach1 = new Attachment(Stream.Null, "Attachment");
            }
            catch
            {
                attach1 = new Attachment(Stream.Null, "Attachment");
            }

            Attachment attach2;
            try
            {
                if (FileUpload2.HasFile)
                    attach2 = new Attachment(FileUpload2.PostedFile.InputStream, "Attachment" + Path.GetExtension(FileUpload2.PostedFile.FileName));
                else
                    attach2 = new Attachment(Stream.Null, "Attachment");
            }
            catch
            {
                attach2 = new Attachment(Stream.Null, "Attachment");
            }
            Attachment attach3;
            try
            {
                if (FileUpload3.HasFile)
                    attach3 = new Attachment(FileUpload3.PostedFile.InputStream, "Attachment" + Path.GetExtension(FileUpload3.PostedFile.FileName));
                else
                    attach3 = new Attachment(Stream.Null, "Attachment");
            }
            catch
            {
                attach3 = new Attachment(Stream.Null, "Attachment");
            }

            // The loop runs over a copy because ReadOnlyControls swaps controls inside
            // PersianForm.Controls, and changing the live collection during foreach would throw. A
            // failure on one top-level control skips only that control's subtree.
            foreach (Control ctl in new System.Collections.ArrayList(PersianForm.Controls))
            {
                try
                {
                    ReadOnlyControls(ctl);
                }
                catch { }
            }
            StringWriter stringwriter = new System.IO.StringWriter();
            HtmlTextWriter htmlWriter = new HtmlTextWriter(stringwriter);

            // Rendering happens after the swaps, so the mail carries the entered values as plain
            // text instead of input controls.
            PersianForm.RenderControl(htmlWriter);
            if (mailer.SendHTMLPage(stringwriter.ToString(), attach1, attach2, attach3))
            {
                ShowMessage("فرم با موفقیت ارسال گردید", RAD.BaseClass.MessageType.FinalAction);
                formCleaner();
            }
            else
            {
                ShowMessage("عملیات ناموفق ، بعدا امتحان نمائید", RAD.BaseClass.MessageType.Error);
            }
            // The form is hidden after both success and failure, so the swapped read-only content
            // is not shown on the page.
            PersianForm.Visible = false;
        }


        /// <summary>
        /// Works by the exact runtime type name, so subclasses with other names are not swapped,
        /// but their children are still visited. Text controls become literals of their Text, and
        /// lists become the selected item's text or an empty string. Buttons, image buttons,
        /// uploads and validators are hidden.
        /// </summary>
        public static void ReadOnlyControls(System.Web.UI.Control control)
        {
            if (control is System.Web.UI.WebControls.WebControl)
            {
                System.Web.UI.WebControls.WebControl webControl = (System.Web.UI.WebControls.WebControl)control;
                switch (webControl.GetType().Name)
                {
                    case "LinkButton":
                    case "DataGridLinkButton":
                    case "RadioButton":
                    case "CheckBox":
                        SwapControl(webControl, GetPropertyValue(webControl, "Text"));
                        break;
                    case "TextBox":
                        // TextBox input is HTML-encoded because the literal writes its text into
                        // the markup as-is.
                        SwapControl(webControl, HttpUtility.HtmlEncode(GetPropertyValue(webControl, "Text")));
                        break;
                    case "Button":
                        webControl.Visible = false;
                        break;
                    case "RadioButtonList":
                    case "DropDownList":
                        System.Web.UI.WebControls.ListControl ddlControl = (System.Web.UI.WebControls.ListControl)webControl;
                        string strSelectedValue = "";
                        if (ddlControl.SelectedItem != null)
                        {
                            strSelectedValue = ddlControl.SelectedItem.Text;
                        }
                        SwapControl(webControl, strSelectedValue);
                        break;

                    case "ImageButton":
                        webControl.Visible = false;
                        break;

                    case "FileUpload":
                        webControl.Visible = false;
                        break;

                    case "DataGrid":
                        System.Web.UI.WebControls.DataGrid dgControl = (System.Web.UI.WebControls.DataGrid)webControl;
                        foreach (System.Web.UI.WebControls.DataGridItem dgItem in dgControl.Items)
                        {
                            foreach (System.Web.UI.Control dgCtl in dgItem.Controls)
                            {
                                ReadOnlyControls(dgCtl);
                            }
                        }
                        break;

                    case "RequiredFieldValidator":
                        webControl.Visible = false;
                        webControl.Enabled = false;
                        webControl.Dispose();
                        break;

                    case "RegularExpressionValidator":
                        webControl.Visible = false;
                        webControl.Enabled = false;
                        webControl.Dispose();
                        break;

                }
            }

            // A swap replaces a child at the same index, so Count stays fixed and the indexed loop
            // still reaches every child.
            for (int i = 0; i < control.Controls.Count; i++)
            {
                System.Web.UI.Control controlChild = control.Controls[i];
                ReadOnlyControls(controlChild);
            }
        }
        /// <summary>
        /// Inserting at the removed index keeps the new control in the same place in the rendered
        /// order. The old control must have a parent, or this throws.
        /// </summary>
        public static void SwapControl(System.Web.UI.Control oldControl, System.Web.UI.Control newControl)
        {
            System.Web.UI.Control parent = oldControl.Parent;
            int previousControlIndex = parent.Controls.IndexOf(oldControl);
            parent.Controls.RemoveAt(previousControlIndex);
            parent.Controls.AddAt(previousControlIndex, newControl);
        }

        public static void SwapControl(System.Web.UI.Control oldControl, string text)
        {
            SwapControl(oldControl, new System.Web.UI.LiteralControl(text));
        }

        /// <summary>
        /// Reads a public instance property by name through reflection. A null value becomes an
        /// empty string, and a missing property throws.
        /// </summary>
        public static string GetPropertyValue(System.Web.UI.Control control, string propertyName)
        {
            Type type = control.GetType();
            object oValue = type.InvokeMember(
                propertyName,
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.GetProperty,
                null,
                control,
                null);
            return Convert.ToString(oValue);
        }


        /// <summary>
        /// These handlers switch MultiView1 to view 1 or view 2.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            MultiView1.ActiveViewIndex = 1;
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            MultiView1.ActiveViewIndex = 2;
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            MultiView1.ActiveViewIndex = 1;

        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            MultiView1.ActiveViewIndex = 2;

        }

    }
}
