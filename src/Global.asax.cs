/*
 * Registers URL routes at application start that send Persian paths under "fa/" to
 * ~/fa/Default.aspx and English paths under "en/" to ~/en/Default.aspx; the other application and
 * session handlers are empty.
 */
using System;
using System.Web;
using System.Web.Routing;

namespace RAD
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {


            // Runs once per application start; the routes go into the shared static RouteTable,
            // and mapping an existing route name again throws ArgumentException.
            RegisterRoutes(RouteTable.Routes,1);
        }

        /// <summary>
        /// Segment values such as current and Sel reach the page through RouteData; "fa/a/b"
        /// matches with current=a and Sel=b. Routes are tried in registration order, so of "url"
        /// and "viewprod", which share a pattern, incoming requests match "url", while both names
        /// still work for building URLs.
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes, int Lang)
        {
            //################################## persian
            routes.MapPageRoute("home", "fa/{current}", "~/fa/Default.aspx");

            routes.MapPageRoute("url", "fa/{current}/{Sel}", "~/fa/Default.aspx");

            routes.MapPageRoute("viewprod", "fa/{current}/{Sel}", "~/fa/Default.aspx");

            routes.MapPageRoute("articles", "fa/{current}/{Sel}/{newsrogsfaid}", "~/fa/Default.aspx");

            routes.MapPageRoute("viewprod2", "fa/{current}/{Sel}/{pages}/{sindex}", "~/fa/Default.aspx");

            //################################## english

            routes.MapPageRoute("home-en", "en/{current}", "~/en/Default.aspx");

            routes.MapPageRoute("url-en", "en/{current}/{Sel}", "~/en/Default.aspx");

            routes.MapPageRoute("viewprod-en", "en/{current}/{Sel}", "~/en/Default.aspx");

            routes.MapPageRoute("articles-en", "en/{current}/{Sel}/{newsrogsfaid}", "~/en/Default.aspx");

            routes.MapPageRoute("viewprod2-en", "en/{current}/{Sel}/{pages}/{sindex}", "~/en/Default.aspx");
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
