/*
 * Resolves a menu item ID to the page that shows it and redirects there. The ID comes from the
 * query string Sel first, and otherwise from the route value Sel; which source supplied it decides
 * the URL style. An item with a non-empty Description is redirected to that text exactly as
 * stored. Otherwise its menu type ID is mapped to a section name, and the user goes either to
 * default.aspx with query parameters or to a /fa/ route. With no usable ID the user is sent to
 * /fa/.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace RAD.fa.UC
{
    public class url : BaseClass.UnSecureForm
    {
        /// <summary>
        /// Menu data access, used for both the item lookup and its type lookup.
        /// </summary>
        private TMenu MenuClass = new TMenu();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                int MenuID = 0;
                // Records where the ID came from, 100 for the query string and 200 for the route;
                // the redirect format below depends on it.
                int TypeFlag = 0;
                if (Request.QueryString["Sel"] != null)
                {
                    MenuID = Convert.ToInt32(Request.QueryString["Sel"]);
                    TypeFlag = 100;
                }
                else if(Page.RouteData.Values["Sel"] != null )
                {
                    MenuID = Convert.ToInt32(Page.RouteData.Values["Sel"]);
                    TypeFlag = 200;
                }
                // MenuID stays 0 when neither source is present, and zero or negative values go to
                // /fa/. A non-numeric Sel throws in Convert.ToInt32, and the empty catch then ends
                // the method with no redirect.
                if (MenuID > 0)
                {
                    var dt = MenuClass.GetMenuByID(getLanguageID(),MenuID);
                    // The first row is read without checking the row count, so a menu ID with no
                    // match throws and the catch swallows it.
                    if (dt.Rows[0]["Description"].ToString() != String.Empty)
                    {
                        // Response.Redirect(string) ends the request by aborting the thread; the
                        // empty catch below does not stop this, because that exception is raised
                        // again at the end of the catch block.
                        Response.Redirect(dt.Rows[0]["Description"].ToString());
                    }
                    else
                    {
                        var MenuTypeID = Convert.ToInt32(MenuClass.GetTypeByID(MenuID).Rows[0][0]);
                        string t = "home";

                        // Each listed menu type ID maps to one section name; 105 and any unlisted
                        // ID fall to home. For example, type 103 gives news and type 119 gives
                        // faform.
                        switch (MenuTypeID)
                        {
                            case 100 : t="view";
                                break;
                            case 101 : t="home";
                                break;
                            case 102 : t="contact";
                                break;
                            case 103 : t="news";
                                break;
                            case 104 : t="imgGallery";
                                break;
                            case 106 : t="vlogin";
                                break;
                            case 107 : t="articles";
                                break;
                            case 108 : t="viewprod";
                                break;
                            case 109 : t="specials";
                                break;
                            case 110 : t="category";
                                break;
                            case 111 : t="projects";
                                break;
                            case 112 : t="brands";
                                break;
                            case 113 : t="glossary";
                                break;
                            case 114 : t="join";
                                break;
                            case 115 : t="filesview";
                                break;
                            case 116 : t="poll";
                                break;
                            case 117 : t="reselers";
                                break;
                            case 118 : t="enform";
                                break;
                            case 119 : t="faform";
                                break;
                            default:
                                t="home";
                                break;
                        }

                        // Query-string requests use the default.aspx form; for example, MenuID 7
                        // with type 100 goes to default.aspx?current=view&Sel=7.
                        if(TypeFlag==100)
                            Response.Redirect("default.aspx?current=" + t + "&Sel=" + MenuID.ToString());
                        else
                        {
                            // The listed sections are reached by name alone, so a route request
                            // for type 103 goes to /fa/news. Every other section gets the ID
                            // appended; for example, type 100 with MenuID 7 becomes /fa/view/7.
                            if (t == "home" || t == "news" || t == "contact" || t == "imgGallery" || t == "vlogin" ||
                                t == "articles" || t == "category" || t == "brands" || t == "join" || t == "reselers")
                                Response.Redirect("/fa/" + t);
                            else
                                Response.Redirect("/fa/" + t + "/" + MenuID.ToString());
                        }
                    }
                }
                else
                    Response.Redirect("/fa/");
            }
            catch
            {
            }
        }
    }
}
