// Stand-in for Telerik r.a.d.editor classic (Telerik.WebControls.RadEditor), a commercial library that no registry serves.
// Only the members the site calls: an editable HTML field whose posted value comes back in Html.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace Telerik.WebControls
{
    public class RadEditor : Control, IPostBackDataHandler
    {
        // set by the site's Firefox workaround through reflection
        private bool _browserCapabilitiesRetrieved;
        private bool _isSupportedBrowser;

        public string Html
        {
            get { return (string)ViewState["Html"] ?? ""; }
            set { ViewState["Html"] = value; }
        }

        public string Skin { get; set; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<textarea id=\"" + ClientID + "\" name=\"" + UniqueID + "\" rows=\"15\" cols=\"80\">" + HttpUtility.HtmlEncode(Html) + "</textarea>");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            Html = posted;
            return true;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
