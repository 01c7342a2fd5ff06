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
    public partial class success : RAD.BaseClass.UnSecureForm
    {
        Company CompClass = new Company();
        TPage PageClass = new TPage();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetMetaData();
                try
                {
                    // If the "shopthx" page is missing, the content is left empty.
                    lbl_Content.Text = PageClass.SelByPName(getLanguageID(), "shopthx").Rows[0]["Body"].ToString();
                }
                catch
                {
                    lbl_Content.Text = "";
                }

                try
                {
                    // When both route values are present, the message is text 12, the first value,
                    // text 13, then the second value.
                    if (Page.RouteData.Values["paysdfkytijgd"] != null &&
                    Page.RouteData.Values["osdftyhrdmnv"] != null)
                    {
                        ShowMessage(AllMessages.settitle(getLanguageID(), 12) + Page.RouteData.Values["osdftyhrdmnv"].ToString()
                            + AllMessages.settitle(getLanguageID(), 13)
                            + Page.RouteData.Values["paysdfkytijgd"].ToString(), RAD.BaseClass.MessageType.FinalAction);
                    }
                    else if (Page.RouteData.Values["Sel"] != null)
                    {
                        // "do" shows text 14. Any other Sel needs "newsrogsfaid" equal to "buyers"
                        // to show the order message with Sel as the code. If that value is absent,
                        // ToString throws and no message is shown.
                        if (Page.RouteData.Values["Sel"].ToString() == "do")
                            ShowMessage(AllMessages.settitle(getLanguageID(), 14), RAD.BaseClass.MessageType.FinalAction);

                        else if (Page.RouteData.Values["newsrogsfaid"].ToString() == "buyers")
                            ShowMessage("با تشكر ، سفارش شما با کد " + Page.RouteData.Values["Sel"].ToString() + " با موفقیت در سیستم ثبت گردید . بعد از مشاهده بخش فروش اقدامات لازم صورت میگیرد", RAD.BaseClass.MessageType.FinalAction);
                    }
                }
                catch
                {
                }



            }
        }

        /// <summary>
        /// Title and meta tags are set only when a company row exists. Errors are swallowed so the
        /// message still shows.
        /// </summary>
        private void SetMetaData()
        {
            try
            {
                DataTable Table = CompClass.Get_Items(getLanguageID());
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
