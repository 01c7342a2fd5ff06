using System;
using RAD.BaseClass;

namespace RAD.Dalnetra.Template
{
    //------------------------------------------------------------------
    public partial class Rad01 : System.Web.UI.MasterPage
    {
        private TPage PageClass = new TPage();
        private Reports RpClass = new Reports();

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Count is tested first so an empty session redirects without indexing Session. If
                // other keys exist but AdminLLogin does not, ToString on null throws and the outer
                // catch redirects instead.
                if (Session.Keys.Count == 0 || Session["AdminLLogin"].ToString() != "goodaction")
                    Response.Redirect("default.aspx?current=home");
                else if (!IsPostBack)
                {
                    // If the page row is missing, Rows[0] throws. The page still loads, with the
                    // label left as it was.
                    try
                    {
                        lbl_Content.Text = PageClass.SelByPName(1, "padmindo").Rows[0]["Body"].ToString();
                    }
                    catch { }
                    FillReports();
                    FillNewCommnets();
                }
            }
            catch
            {
                lbl_Content.Text = "";
                Response.Redirect("default.aspx?current=home");
            }

        }
        #endregion

        #region Programmer's Functions

        private void FillNewCommnets()
        {
        }
        private void FillReports()
        {
            try
            {
            }
            catch { }
        }

        #endregion

    }
    //------------------------------------------------------------------
}
