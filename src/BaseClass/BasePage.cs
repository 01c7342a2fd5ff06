using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.Controls;

namespace RAD.BaseClass
{
    /// <summary>
    /// host page of an area (en, fa, Dalnetra): loads the user control named by "current"
    /// (route value, or query string in the admin) from the area's UC folder, in the master page the control names.
    /// </summary>
    public abstract class BasePage : System.Web.UI.Page
    {
        protected abstract PlaceHolder placeHolder { get; }
        protected abstract BaseMessageBox messageHolder { get; }

        private ContentBase content;

        protected override void OnPreInit(EventArgs e)
        {
            // Keeps the path up to and including the last '/': "~/fa/Default.aspx" gives "~/fa/".
            string area = AppRelativeVirtualPath.Substring(0, AppRelativeVirtualPath.LastIndexOf('/') + 1);
            // A route value wins over the query string; with neither, the "home" control loads.
            string current = (RouteData.Values["current"] as string) ?? Request.QueryString["current"] ?? "home";
            // The control must derive from ContentBase or the cast throws.
            content = (ContentBase)LoadControl(FindFile(area + "UC/", current + ".ascx"));
            // The master page can only be set up to PreInit, so the control is loaded here to ask
            // for its name. A missing file falls back to Rad01.
            string master = area + "Template/" + content.MasterPageName + ".Master";
            MasterPageFile = File.Exists(Server.MapPath(master)) ? master : area + "Template/Rad01.Master";
            base.OnPreInit(e);
        }

        protected override void OnInit(EventArgs e)
        {
            // Wired before the control joins the tree, so messages raised in its Init already
            // reach the holder.
            content.OnShowMessage += delegate(object sender, MessageEventArgs m)
            {
                messageHolder.Visible = true;
                messageHolder.SetMessage(m.Message, m.Type);
            };
            content.OnHideMessage += delegate { messageHolder.Visible = false; };
            // The placeholder's Load fires before its children load, so a redirect made by the
            // master stops the page before the control's Load.
            placeHolder.Load += delegate { StopIfRedirected(); };
            placeHolder.Controls.Add(content);
            base.OnInit(e);
        }

        // hidden after view state has loaded, which brings back the last request's message
        protected override void OnPreLoad(EventArgs e)
        {
            messageHolder.Visible = false;
            base.OnPreLoad(e);
        }

        // Mono writes a multi-line TextBox's value after the indentation of the tables around it, which a browser keeps
        protected override HtmlTextWriter CreateHtmlTextWriter(TextWriter tw)
        {
            return new HtmlTextWriter(tw, string.Empty);
        }

        // Mono: Response.End (and Response.Redirect) aborts the thread while a timeout is possible; the site's code catches
        // that abort (try { Redirect } catch { }), after which Mono now and then fails the request. Without the timeout flag
        // End completes the request instead of aborting, as it does in Mono for asynchronous handlers
        public override void ProcessRequest(HttpContext context)
        {
            // Where HttpContext has no such method, the lookup yields null and nothing is invoked.
            typeof(HttpContext).GetMethod("EndTimeoutPossible", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.Invoke(context, null);
            // Only the RedirectedException thrown by StopIfRedirected is swallowed, and the 302
            // already on the response is sent. Other errors still propagate.
            try { base.ProcessRequest(context); }
            catch (HttpUnhandledException ex) when (ex.InnerException is RedirectedException) { }
        }

        // so, as the abort did, a redirect (the master's login check, say) ends the page: the control neither loads,
        // nor handles its events, nor renders
        private class RedirectedException : Exception { }

        private void StopIfRedirected()
        {
            if (Response.StatusCode == 302) throw new RedirectedException(); // Mono leaves IsRequestBeingRedirected false
        }

        protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)
        {
            StopIfRedirected();
            base.RaisePostBackEvent(sourceControl, eventArgument);
        }

        protected override void OnPreRender(EventArgs e)
        {
            StopIfRedirected();
            base.OnPreRender(e);
        }

        // the site was written for a file system that ignores case ("/fa/Url/5" is url.ascx)
        private string FindFile(string dir, string name)
        {
            // Names holding a path separator are never looked up. They, a missing folder and no
            // match all give 404; otherwise the first case-insensitive match is used.
            if (name.IndexOfAny(new char[] { '/', '\\' }) < 0 && Directory.Exists(Server.MapPath(dir)))
                foreach (string file in Directory.GetFiles(Server.MapPath(dir)))
                    if (string.Equals(Path.GetFileName(file), name, StringComparison.OrdinalIgnoreCase))
                        return dir + Path.GetFileName(file);
            throw new HttpException(404, "Not found: " + name);
        }
    }
}
