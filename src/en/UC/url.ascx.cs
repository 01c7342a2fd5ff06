/*
 * Turns a menu ID into a redirect. The ID is read from the "Sel" query string, or, if that is
 * absent, from the "Sel" route value, and the source decides the URL form. When the menu row's
 * Description is not empty, it is used directly as the target. Otherwise the menu's type number
 * picks a section name, which becomes either a default.aspx query or a path under /en/. A missing
 * or zero ID goes to /en/.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using RAD;
using RAD.en;

namespace RAD.en.UC
{
    public class url : RAD.BaseClass.UnSecureForm
    {
        TMenu MenuClass = new TMenu();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                #region Variable
                int InputID = 0;
                int RouteTypeID = 0;  //  0 = Error , 100 = Default/@current
                #endregion
                #region GetQueryVm_Http
                // The query string is checked first, so when both sources carry "Sel" the route
                // value is ignored.
                if (Request.QueryString["Sel"] != null)
                {
                    InputID = Convert.ToInt32(Request.QueryString["Sel"]);
                    RouteTypeID = 100; // Default
                }
                #endregion
                #region GetVm_GlobalAsax
                else if (this.Page.RouteData.Values["Sel"] != null)
                {
                    // A non-numeric value makes Convert.ToInt32 throw, and the outer empty catch
                    // swallows it, so no redirect is issued.
                    InputID = Convert.ToInt32(this.Page.RouteData.Values["Sel"]);
                    RouteTypeID = 200; // Routing @Home/2
                }
                #endregion
                #region RedirectTo
                // Covers both a missing "Sel" and a value of 0 or less; each goes to the /en/
                // root.
                if (InputID > 0)
                {
                    DataTable dtMenu = MenuClass.GetMenuByID(getLanguageID(), InputID);
                    // If no menu row matches the ID, indexing Rows[0] throws and the empty catch
                    // leaves the request without a redirect.
                    if (dtMenu.Rows[0]["Description"].ToString() != string.Empty)
                    { Response.Redirect(dtMenu.Rows[0]["Description"].ToString()); }
                    else
                    {
                        #region Do Redirect
                        // The first column of the first row is taken as the menu's type number.
                        int MenuTypeID = Convert.ToInt32(MenuClass.GetTypeByID(InputID).Rows[0][0]); // 101,102,...
                        string RedirectTo = "home";
                        // Unlisted numbers, such as 105 or 120, fall to the default and go to
                        // "home", the same as 101.
                        switch (MenuTypeID)
                        {
                            case 100: { RedirectTo = "view"; break; }
                            case 101: { RedirectTo = "home"; break; }
                            case 102: { RedirectTo = "contact"; break; }
                            case 103: { RedirectTo = "news"; break; }
                            case 104: { RedirectTo = "imgGallery"; break; }
                            case 106: { RedirectTo = "vlogin"; break; }
                            case 107: { RedirectTo = "articles"; break; }
                            case 108: { RedirectTo = "viewprod"; break; }
                            case 109: { RedirectTo = "specials"; break; }
                            case 110: { RedirectTo = "category"; break; }
                            case 111: { RedirectTo = "projects"; break; }
                            case 112: { RedirectTo = "brands"; break; }
                            case 113: { RedirectTo = "glossary"; break; }
                            case 114: { RedirectTo = "join"; break; }
                            case 115: { RedirectTo = "filesview"; break; }

                            case 116: { RedirectTo = "poll"; break; }
                            case 117: { RedirectTo = "reselers"; break; }
                            case 118: { RedirectTo = "enform"; break; }
                            case 119: { RedirectTo = "faform"; break; }
                            default: { RedirectTo = "home"; break; }
                        }

                        // Query-string requests always go through default.aspx. For example,
                        // Sel=12 with type 100 gives "default.aspx?current=view&Sel=12". Route
                        // requests to sections such as news or brands drop the ID, so type 103
                        // gives "/en/news". Type 100 instead keeps the ID and gives "/en/view/12".
                        if (RouteTypeID == 100)
                            Response.Redirect("default.aspx?current=" + RedirectTo + "&Sel=" + InputID.ToString());
                        else
                        {
                            // URL Root
                            if (RedirectTo == "home" || RedirectTo == "news" || RedirectTo == "contact" || RedirectTo == "imgGallery"
                                || RedirectTo == "vlogin" || RedirectTo == "articles" || RedirectTo == "category" || RedirectTo == "brands" || RedirectTo == "join" || RedirectTo == "reselers")
                                Response.Redirect("/en/" + RedirectTo); // Home/News
                            else
                                Response.Redirect("/en/" + RedirectTo + "/" + InputID.ToString()); // /view/12
                        }
                        #endregion
                    }
                }
                else Response.Redirect("/en/");
                #endregion
            }
            catch { }
        }
    }
}
