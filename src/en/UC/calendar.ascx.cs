using System;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;

namespace RAD.en.UC
{
    public partial class calendar : BaseClass.UnSecureForm
    {
        TPage PageClass = new TPage();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure, including no row for "pcalendar", shows "--" instead of an error.
                lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "pcalendar").Rows[0]["Body"].ToString();
            }
            catch
            {
                lbl_Content.Text = "--";
            }
        }
        protected void Btn_Send_Click(object sender, EventArgs e)
        {
        }
    }
}
