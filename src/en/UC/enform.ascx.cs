using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Net.Mail;
using RAD.BaseClass;

namespace RAD.en.UC
{
    public partial class enform : UnSecureForm
    {
        TPage PageClass = new TPage();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs on every request, including postbacks, so the username field is reset
                // to MyUser_Name before any click handler reads it. Visitors who are not logged in
                // are redirected.
                if (isLoginbool())
                {
                    txb_Username.Text = MyUser_Name;
                    lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "apform").Rows[0]["Body"].ToString();
                }
                else
                    Response.Redirect("/en/vlogin/6");
            }
            catch
            {
                lbl_Content.Text = "";
            }
        }

        protected void btn_Clear_Click(object sender, EventArgs e)
        {
            formCleaner();
        }

        private void formCleaner()
        {
            TextBox1.Text = TextBox10.Text = TextBox11.Text = TextBox12.Text = TextBox13.Text = TextBox14.Text = TextBox15.Text =
            TextBox16.Text = TextBox2.Text = TextBox3.Text = TextBox4.Text = TextBox5.Text = TextBox6.Text = TextBox7.Text =
            TextBox8.Text = TextBox9.Text = txb_Address.Text = txb_CoMeliat.Text = txb_Coname.Text = txb_Email.Text = txb_Email1.Text =
            txb_FaxAnbar.Text = txb_FaxAnbar1.Text = txb_FaxWork.Text = txb_Fname.Text = txb_Lname.Text = txb_Lname0.Text = txb_Mobile.Text =
            txb_SarmayeSabtShode.Text = txb_ShomareSabt.Text = txb_TelWork.Text = txb_Username.Text = txb_Username1.Text = string.Empty;
        }

        protected void btn_Send_Click(object sender, EventArgs e)
        {
            Mailer mailclass = new Mailer();
            // All nine attachments are always passed to SendHTMLPage. An absent upload becomes an
            // empty stream under the fixed base name.
            Attachment att1, att2, att3, att4, att5, att6, att7, att8, att9;
            // This post contains attachment.  
            if (fu_AttachLogoBrand1.HasFile)
            {
                // The attachment name is a fixed prefix plus the uploaded file's extension, so the
                // client's file name itself is not used.
                att1 = new Attachment(fu_AttachLogoBrand1.PostedFile.InputStream, "AttachLogoBrand1" + Path.GetExtension(fu_AttachLogoBrand1.PostedFile.FileName));//get attachment file in stream  
            }
            else
                att1 = new Attachment(System.IO.Stream.Null, "AttachLogoBrand1" + Path.GetExtension(fu_AttachLogoBrand2.PostedFile.FileName));//get attachment file in stream  

            // This post contains attachment.  
            if (fu_AttachLogoBrand2.HasFile)
                att2 = new Attachment(fu_AttachLogoBrand2.PostedFile.InputStream, "AttachLogoBrand2" + Path.GetExtension(fu_AttachLogoBrand2.PostedFile.FileName));
            else
                att2 = new Attachment(System.IO.Stream.Null, "AttachLogoBrand2");

            // This post contains attachment.  
            if (fu_AttachLogoBrand3.HasFile)
                att3 = new Attachment(fu_AttachLogoBrand3.PostedFile.InputStream, "AttachLogoBrand3" + Path.GetExtension(fu_AttachLogoBrand3.PostedFile.FileName));
            else
                att3 = new Attachment(System.IO.Stream.Null, "AttachLogoBrand3");

            // This post contains attachment.  
            if (fu_AttachLogoBrand4.HasFile)
                att4 = new Attachment(fu_AttachLogoBrand4.PostedFile.InputStream, "AttachLogoBrand4" + Path.GetExtension(fu_AttachLogoBrand4.PostedFile.FileName));
            else
                att4 = new Attachment(System.IO.Stream.Null, "AttachLogoBrand4");

            // This post contains attachment.  
            if (fu_AttachLogoBrand5.HasFile)
                att5 = new Attachment(fu_AttachLogoBrand5.PostedFile.InputStream, "AttachLogoBrand5" + Path.GetExtension(fu_AttachLogoBrand5.PostedFile.FileName));
            else
                att5 = new Attachment(System.IO.Stream.Null, "AttachLogoBrand5");

            // This post contains attachment.  
            if (fu_BranchsAddress.HasFile)
                att6 = new Attachment(fu_BranchsAddress.PostedFile.InputStream, "BranchsAddress" + Path.GetExtension(fu_BranchsAddress.PostedFile.FileName));
            else
                att6 = new Attachment(System.IO.Stream.Null, "BranchsAddress");

            // This post contains attachment.  
            if (fu_LotteryProgram.HasFile)
                att7 = new Attachment(fu_LotteryProgram.PostedFile.InputStream, "LotteryProgram" + Path.GetExtension(fu_LotteryProgram.PostedFile.FileName));
            else
                att7 = new Attachment(System.IO.Stream.Null, "LotteryProgram");

            // This post contains attachment.  
            if (fu_PriceList.HasFile)
                att8 = new Attachment(fu_PriceList.PostedFile.InputStream, "PriceList" + Path.GetExtension(fu_PriceList.PostedFile.FileName));
            else
                att8 = new Attachment(System.IO.Stream.Null, "PriceList");

            // This post contains attachment.  
            if (fu_PromotionPrograms.HasFile)
                att9 = new Attachment(fu_PromotionPrograms.PostedFile.InputStream, "PromotionPrograms" + Path.GetExtension(fu_PromotionPrograms.PostedFile.FileName));
            else
                att9 = new Attachment(System.IO.Stream.Null, "PromotionPrograms");

            // Iterates over a copy because ReadOnlyControls replaces children through SwapControl.
            // Enumerating the live collection while it changes would throw.
            foreach (System.Web.UI.Control c in new System.Collections.ArrayList(PersianForm.Controls))
            {
                // One control failing to convert does not stop the rest.
                try
                {
                    ReadOnlyControls(c);
                }
                catch
                {
                }
            }

            // The form is rendered only after conversion, so the mailed HTML shows entered values
            // as plain text rather than inputs.
            StringWriter output = new StringWriter();
            HtmlTextWriter _w = new HtmlTextWriter(output);
            PersianForm.RenderControl(_w);

            if (mailclass.SendHTMLPage(output.ToString(), att1, att2, att3, att4, att5, att6, att7, att8, att9))
            {
                ShowMessage("Thanks, Your Information Successfully Sent", MessageType.FinalAction);
                formCleaner();
            }
            else
            {
                ShowMessage("Sorry, There is a Problem, Please Try Later", MessageType.Error);
            }

            // Hidden whatever the outcome, because its inputs have already been replaced by
            // literals.
            PersianForm.Visible = false;
        }

        // turns all the controls on a form to read-only
        public static void ReadOnlyControls(Control control)
        {
            if (control is WebControl)
            {

                WebControl ctrl = (WebControl)control;
                // Matches the exact runtime type name, so a subclass with a different name falls
                // to the default case and only its children are visited.
                switch (ctrl.GetType().Name)
                {
                    case "LinkButton":
                    case "DataGridLinkButton":
                        SwapControl(ctrl, GetPropertyValue(ctrl, "Text"));
                        break;
                    case "Button":
                        ctrl.Visible = false;
                        break;
                    case "TextBox":
                        // Text box content is HTML-encoded because LiteralControl renders its text
                        // as is.
                        SwapControl(ctrl, HttpUtility.HtmlEncode(GetPropertyValue(ctrl, "Text")));
                        break;
                    case "RadioButton":
                        // Radio buttons and check boxes are replaced by their label text, not
                        // their checked state.
                        SwapControl(ctrl, GetPropertyValue(ctrl, "Text"));
                        break;
                    case "CheckBox":
                        SwapControl(ctrl, GetPropertyValue(ctrl, "Text"));
                        break;
                    case "FileUpload":
                        ctrl.Visible = false;
                        break;
                    case "RadioButtonList":
                        var radioList = (ListControl)ctrl;
                        var radioText = "";
                        // A list with no selection becomes an empty literal.
                        if (radioList.SelectedItem != null)
                        {
                            radioText = radioList.SelectedItem.Text;
                        }
                        SwapControl(ctrl, radioText);
                        break;
                    case "DropDownList":
                        var dropDown = (ListControl)ctrl;
                        var dropDownText = "";
                        if (dropDown.SelectedItem != null)
                        {
                            dropDownText = dropDown.SelectedItem.Text;
                        }
                        SwapControl(ctrl, dropDownText);
                        break;
                    case "ImageButton":
                        ctrl.Visible = false;
                        break;
                    case "DataGrid":
                        DataGrid dg = (DataGrid)ctrl;
                        foreach (DataGridItem di in dg.Items)
                        {
                            foreach (Control z in di.Controls)
                            {
                                ReadOnlyControls(z);
                            }
                        }
                        break;
                    case "RequiredFieldValidator":
                        // Validators are hidden and disabled so they add no messages or script to
                        // the mailed HTML.
                        ctrl.Visible = false;
                        ctrl.Enabled = false;
                        ctrl.Dispose();
                        break;
                    case "RegularExpressionValidator":
                        ctrl.Visible = false;
                        ctrl.Enabled = false;
                        ctrl.Dispose();
                        break;
                    default:
                        break;
                }
            }

            // Iterating by index stays valid because SwapControl removes and inserts at the same
            // position, keeping the count unchanged. A newly inserted literal is not visited
            // again.
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control curNode = control.Controls[i];
                ReadOnlyControls(curNode);
            }
        }

        /// <summary>
        /// oldControl must have a parent. The replacement takes the same index, so the rendered
        /// layout order is kept.
        /// </summary>
        public static void SwapControl(Control oldControl, Control newControl)
        {
            // get current parent
            Control oldParent = oldControl.Parent;

            // get index of oldControl in parent control collection
            int index = oldParent.Controls.IndexOf(oldControl);

            // remove the old control by index
            oldParent.Controls.RemoveAt(index);

            // add the new control, inserting it into the position the old one was in
            oldParent.Controls.AddAt(index, newControl);
        }

        public static void SwapControl(Control oldControl, string text)
        {
            SwapControl(oldControl, new LiteralControl(text));
        }

        public static string GetPropertyValue(Control control, string propertyName)
        {
            Type controlType = control.GetType();
            // Reads a public instance property by name. A missing property throws, and a null
            // value becomes an empty string through Convert.ToString.
            object value = controlType.InvokeMember(
                       propertyName,
                       System.Reflection.BindingFlags.GetProperty |
                       System.Reflection.BindingFlags.Public |
                       System.Reflection.BindingFlags.Instance,
                       null,
                       control,
                       null);
            return Convert.ToString(value);
        }
    }
}
