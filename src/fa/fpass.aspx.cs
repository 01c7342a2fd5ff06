/*
 * Forgot-password page: the first load shows view 0 with the email box. Btn_Send passes the typed
 * address to Mailer.FPass and shows view 1 when it returns true, or view 2 on false or any
 * exception.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RAD.fa
{
    public partial class fpass : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                MultiView3.ActiveViewIndex = 0;
        }

        protected void Btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                Mailer Mail = new Mailer();
                if (Mail.FPass(txb_Email.Text))
                    MultiView3.ActiveViewIndex = 1;
                else
                    MultiView3.ActiveViewIndex = 2;
            }
            catch
            {
                MultiView3.ActiveViewIndex = 2;
            }
        }
    }
}
