namespace RAD.en.UC
{
   using RAD.BaseClass;
   using System;
   using System.Data;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;
      public class view : RAD.BaseClass.UnSecureForm
      {
             protected Label lbl_Title;
             protected Label lbl_Content;
             protected Label lbl_SubMenus;
             protected DataList DataList1;

             private TPage PageClass = new TPage();
             private TMenu MenuClass = new TMenu();

             protected void Page_Load(object sender, EventArgs e)
             {
                 try
                 {
                     if (!IsPostBack)
                     {
                         // SetPage runs first, and when it redirects, the request ends before
                         // SetSubMenus runs.
                         SetPage();
                         SetSubMenus();
                     }
                 }
                 catch
                 { }
             }


             private void SetSubMenus()
             {
                 try
                 {
                     // The "Sel" route value is the parent menu id, and Convert.ToInt32 turns a
                     // missing value into 0. Sub-items are filtered by the current user's role,
                     // and with none the list stays unbound.
                     DataTable subItems = MenuClass.GetParentItemsByPermission(getLanguageID(),GetCurrentUserRole(), Convert.ToInt32(Page.RouteData.Values["Sel"])).Tables[0];
                     if (subItems.Rows.Count > 0)
                     {
                         DataList1.DataSource = subItems;
                         DataList1.DataBind();
                     }
                 }
                 catch { }
             }

             private void SetPage()
             {
                 try
                 {
                     int menuid = Convert.ToInt32(Page.RouteData.Values["Sel"]);
                     DataTable T = PageClass.SelByMenuID("" + menuid + "", getLanguageID());
                     if (T.Rows.Count > 0)
                     {
                         // Access is granted whenever the role string appears anywhere within the
                         // Permission text.
                         if (T.Rows[0]["Permission"].ToString().Contains(GetCurrentUserRole()))
                         {
                             lbl_Title.Text = T.Rows[0]["PName"].ToString();
                             lbl_Content.Text = T.Rows[0]["Body"].ToString();
                             Page.Title = T.Rows[0]["Title"].ToString();
                             MetaDateTimeNow();
                             MetaRobots();
                             MetaCustomDescription(T.Rows[0]["Description"].ToString());
                             MetaCustomKeywords(T.Rows[0]["Keyword"].ToString());
                         }
                         else
                         {
                             // A user whose role is not allowed is sent to the login route, with
                             // this menu id carried in the path.
                             Response.Redirect("/en/vlogin/view/" + menuid + "");
                         }
                     }
                     else
                     {
                         // When no page exists for the id, both the title and the content are
                         // cleared.
                         lbl_Content.Text = lbl_Title.Text = "";
                     }
                 }
                 catch
                 {
                     // On any error only the content is cleared, and the title keeps its markup
                     // value.
                     lbl_Content.Text = "";
                 }
             }
   }

}
