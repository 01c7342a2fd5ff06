namespace RAD.en.UC
{
   using RAD.BaseClass;
   using System;
   using System.Data;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;
   public class success : RAD.BaseClass.UnSecureForm
    {
        protected Image Image1;
        protected Label lbl_Content;

        private Company CompClass = new Company();
        private TPage PageClass = new TPage();

        protected void Page_Load(object sender, EventArgs e)
        {
              // All content and messages are set on first load only, and nothing is reloaded on
              // postback.
              if (!IsPostBack)
              {
                  SetMetaData();
                  try
                  {
                      // The body comes from the page named "shopthx", and a missing row or any
                      // error leaves the label empty.
                      lbl_Content.Text = PageClass.SelByPName(getLanguageID(),"shopthx").Rows[0]["Body"].ToString();
                  }
                  catch
                  {
                      lbl_Content.Text = "";
                  }

                  try
                  {
                      // When both route values are present, their text is placed around titles 12
                      // and 13; otherwise "Sel" decides the message.
                      if (Page.RouteData.Values["paysdfkytijgd"] != null && Page.RouteData.Values["osdftyhrdmnv"] != null)
                          ShowMessage(AllMessages.settitle(getLanguageID(),12) + Page.RouteData.Values["osdftyhrdmnv"].ToString() + AllMessages.settitle(getLanguageID(), 13) + Page.RouteData.Values["paysdfkytijgd"].ToString(), MessageType.FinalAction);
                      else if (Page.RouteData.Values["Sel"] != null)
                      {
                          // A "Sel" of "do" shows title 14. Otherwise "newsrogsfaid" must be
                          // "buyers" to show the order message with "Sel" as its code. If
                          // "newsrogsfaid" is absent, the exception is swallowed and no message
                          // appears.
                          if (Page.RouteData.Values["Sel"].ToString() == "do")
                              ShowMessage(AllMessages.settitle(getLanguageID(), 14), MessageType.FinalAction);
                          else if (Page.RouteData.Values["newsrogsfaid"].ToString() == "buyers")
                              ShowMessage("با تشكر ، سفارش شما با کد " + Page.RouteData.Values["Sel"].ToString() + " با موفقیت در سیستم ثبت گردید . بعد از مشاهده بخش فروش اقدامات لازم صورت میگیرد", MessageType.FinalAction);
                      }
                  }
                  catch
                  { }

              }
        }


        private void SetMetaData()
        {
            try
            {
                DataTable CInfo = CompClass.Get_Items(getLanguageID());
                if (CInfo.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = CInfo.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(CInfo.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(CInfo.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            { }
        }
    }
}
