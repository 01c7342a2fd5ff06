using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.fa.UC
{
    public partial class home : RAD.BaseClass.UnSecureForm
    {
        SettEshop SettClass = new SettEshop();
        Company CompClass = new Company();
        TPage PageClass = new TPage();
        Advertise AdsClass = new Advertise();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
            // Content loads on the first request only; postbacks do not query again.
            if (!IsPostBack)
            {
                SetMetaData();
                try
                {
                    // Each block loads one named page body. A missing row throws on Rows[0] and
                    // leaves only that label empty, so the others still load.
                    lbl_home1.Text = PageClass.SelByPName(getLanguageID(), "home1").Rows[0]["Body"].ToString();
                }
                catch
                {
                    lbl_home1.Text = "";
                }

                try
                {
                    lbl_home2.Text = PageClass.SelByPName(getLanguageID(), "home2").Rows[0]["Body"].ToString();
                }
                catch
                {
                    lbl_home2.Text = "";
                }
                try
                {
                    lbl_home3.Text = PageClass.SelByPName(getLanguageID(), "home3").Rows[0]["Body"].ToString();
                }
                catch
                {
                    lbl_home3.Text = "";
                }

                try
                {
                    lbl_home4.Text = PageClass.SelByPName(getLanguageID(), "home4").Rows[0]["Body"].ToString();
                }
                catch
                {
                    lbl_home4.Text = "";
                }

                Advertise _Adv = new Advertise();
                try
                {
                    // A failed ad query leaves the slider unbound but keeps the labels already
                    // filled.
                    Rpt_Slider.DataSource = _Adv.Get_AllAdsForUser(1);
                    Rpt_Slider.DataBind();
                }
                catch{}
            }
            }
            catch {}
        }

        private void SetMetaData()
        {
            try
            {
                DataTable Table = CompClass.Get_Items(getLanguageID());
                // Title and meta tags are set only when a company row exists. Otherwise the page
                // keeps its defaults, and any error is swallowed so the page still renders.
                if (Table.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = Table.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(Table.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(Table.Rows[0]["Keyword"].ToString());
                }
                else { return; }


            }
            catch { }
        }
    }
}
