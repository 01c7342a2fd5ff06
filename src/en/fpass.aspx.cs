/*
 * Handles a password reminder page. A MultiView shows the entry form first; a button then passes
 * the typed email to Mailer.FPass and switches to a success or failure view.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.en
{
    public class fpass : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Image Image12;
        protected MultiView MultiView3;
        protected View View8;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txb_Email;
        protected Button Btn_Send;
        protected View View1;
        protected View View9;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; postbacks keep the view chosen by the last click.
            if (!IsPostBack)
                MultiView3.ActiveViewIndex = 0;
        }
        protected void Btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                Mailer Ma = new Mailer();

                // Shows view 1 when FPass returns true and view 2 when it returns false.
                if (Ma.FPass(txb_Email.Text))
                    MultiView3.ActiveViewIndex = 1;
                else
                    MultiView3.ActiveViewIndex = 2;
            }
            catch
            {
                // Any exception from Mailer is swallowed and shown as the same failure view as a
                // false result.
                MultiView3.ActiveViewIndex = 2;
            }
        }
    }
}
