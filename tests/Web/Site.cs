using System.Net;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Tests.Web;

/// <summary>A browser on the running site (scripts/start-site.sh): keeps cookies, follows redirects,
/// and posts a page's form back with its __VIEWSTATE/__EVENTVALIDATION and fields.</summary>
public class Site
{
    public const string Base = "http://127.0.0.1:8080";
    public const string Db = "Server=127.0.0.1;Port=3307;Database=rad;User ID=rad;Password=rad;CharSet=utf8mb4;AllowUserVariables=true";
    /// <summary>
    /// One Site is one browser session. The handler's cookie container carries the session and
    /// login cookies across every request made through this instance.
    /// </summary>
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Base), Timeout = TimeSpan.FromSeconds(120) };
    public string Html = "";
    public Uri Url;
    public HttpStatusCode Status;

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    /// <summary>Clicks the button, image button or link button whose ID ends the control's name, after setting fields
    /// (keyed by control ID, or by full name) over the form's current values. id null: a plain post-back.</summary>
    public string Click(string id, params (string key, string value)[] set) => PostBack(id, null, set);

    /// <summary>Posts the form back as an AutoPostBack control (or a __doPostBack link with an argument) would.</summary>
    public string PostBack(string target, string argument, params (string key, string value)[] set)
    {
        var form = Fields();
        foreach (var (k, v) in set) form[Name(k)] = v;
        // Only an input whose name ends with "$" plus the target matches. A link button renders no
        // input, so it falls through to the __EVENTTARGET branch.
        var button = target == null ? null : Regex.Match(Html, "<input[^>]*name=\"([^\"]*\\$" + Regex.Escape(target) + ")\"[^>]*>");
        if (button != null && button.Success)
        {
            string name = button.Groups[1].Value, tag = button.Value;
            // An image button posts click coordinates as name.x and name.y instead of name=value,
            // as a browser sends it.
            if (Attr(tag, "type") == "image") { form[name + ".x"] = "1"; form[name + ".y"] = "1"; }
            else form[name] = WebUtility.HtmlDecode(Attr(tag, "value") ?? "");
        }
        else if (target != null)
        {
            // With no matching input, the target is posted as a __doPostBack control: its full
            // name goes in __EVENTTARGET.
            form["__EVENTTARGET"] = Name(target);
            form["__EVENTARGUMENT"] = argument ?? "";
        }
        var action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        // The form action is relative, so it is resolved against Url, the address of the last
        // response after redirects.
        var msg = new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action));
        msg.Content = new FormUrlEncodedContent(form);
        return Send(msg);
    }

    /// <summary>Posts the form with a file: multipart, as a browser sends an upload.</summary>
    public string Upload(string id, string fileField, string fileName, byte[] data, params (string key, string value)[] set)
    {
        var form = Fields();
        foreach (var (k, v) in set) form[Name(k)] = v;
        var button = Regex.Match(Html, "<input[^>]*name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"[^>]*>");
        // On a failed match Attr gets an empty tag and returns null, so the image branch is
        // skipped.
        if (Attr(button.Value, "type") == "image") { form[button.Groups[1].Value + ".x"] = "1"; form[button.Groups[1].Value + ".y"] = "1"; }
        else if (button.Success) form[button.Groups[1].Value] = WebUtility.HtmlDecode(Attr(button.Value, "value") ?? "");
        else { form["__EVENTTARGET"] = Name(id); }
        var content = new MultipartFormDataContent();
        foreach (var kv in form) content.Add(new StringContent(kv.Value), kv.Key);
        // The file part goes in after the fields, under the file control's full name.
        content.Add(new ByteArrayContent(data), Name(fileField), fileName);
        var action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = content });
    }

    /// <summary>Logs in to the admin panel with the seeded account and sets its content language (0 en, 1 fa).</summary>
    public Site Admin(string lang = "1")
    {
        Get("/Dalnetra/Default.aspx?current=home");
        Click("Btn_Login", ("txb_UserName", "admin"), ("txb_Pass", "admin"));
        // "0" skips the language post-back.
        if (lang != "0") PostBack("Drp_Language", null, ("Drp_Language", lang));
        return this;
    }

    /// <summary>The address of the page's link or picture whose address ends with 'part', resolved against the page as a browser does.</summary>
    public string Href(string part)
    {
        var m = Regex.Match(Html, "(?:href|src)=[\"']([^\"']*" + Regex.Escape(part) + ")[\"']");
        Assert.True(m.Success, "no link to " + part);
        return new Uri(Url, WebUtility.HtmlDecode(m.Groups[1].Value)).PathAndQuery;
    }

    /// <summary>The status a browser gets for the page's link or picture whose address ends with 'part'.</summary>
    public HttpStatusCode Answer(string part)
    {
        var other = new Site();
        // A fresh Site has no cookies, so this is the status an anonymous browser gets.
        other.Get(Href(part));
        return other.Status;
    }

    /// <summary>The full name of the form control whose name is id or ends with $id.</summary>
    public string Name(string id)
    {
        // Names starting with "__" (the page's hidden fields) or already holding '$' are full
        // names. An id with no matching control is also returned unchanged.
        if (id.StartsWith("__") || id.Contains('$')) return id;
        var m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
        return m.Success ? m.Groups[1].Value : id;
    }

    /// <summary>The text of the element whose id ends with _id (a Label's span, say).</summary>
    public string Text(string id) => WebUtility.HtmlDecode(Regex.Match(Html, "<(\\w+)[^>]*id=\"[^\"]*_" + Regex.Escape(id) + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline).Groups[2].Value);

    public Dictionary<string, string> Fields()
    {
        var f = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
        {
            // An input without a type attribute counts as text.
            string tag = m.Value, name = Attr(tag, "name"), type = Attr(tag, "type") ?? "text";
            if (name == null || type is "submit" or "image" or "button" or "file") continue;
            // Unchecked checkboxes and radios are left out, as a browser leaves them out. A
            // checked checkbox with no value posts "on".
            if (type is "checkbox" or "radio" && !tag.Contains("checked")) continue;
            f[name] = WebUtility.HtmlDecode(Attr(tag, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            f[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.StartsWith("\r\n") ? m.Groups[2].Value[2..] : m.Groups[2].Value.TrimStart('\n'));
        foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var opts = Regex.Matches(m.Groups[2].Value, "<option[^>]*>");
            // With no selected option the first one is posted. A select with no options adds no
            // field.
            var sel = opts.FirstOrDefault(o => o.Value.Contains("selected")) ?? opts.FirstOrDefault();
            if (sel != null) f[m.Groups[1].Value] = WebUtility.HtmlDecode(Attr(sel.Value, "value") ?? "");
        }
        return f;
    }

    static string Attr(string tag, string name)
    {
        // Only double-quoted attributes match. The leading whitespace keeps "name" from matching
        // inside a longer attribute name.
        var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? m.Groups[1].Value : null;
    }

    string Send(HttpRequestMessage msg)
    {
        var r = http.Send(msg);
        Status = r.StatusCode;
        // RequestUri here is the final address after the handler has followed redirects.
        Url = r.RequestMessage.RequestUri;
        Html = r.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        return Html;
    }

    /// <summary>The first column of the first row of a query on the site's database (null where there is no row).</summary>
    public static string Sql(string query, params (string name, object value)[] args)
    {
        using var c = new MySqlConnection(Db);
        c.Open();
        using var cmd = new MySqlCommand(query, c);
        foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v);
        return cmd.ExecuteScalar()?.ToString();
    }

    /// <summary>The run's mail pickup folder (web/smtp.config).</summary>
    public static string MailDir => Path.Combine(Root, "run", "mail");

    /// <summary>The text of the mails that came after 'since' into the pickup folder.</summary>
    public static string[] Mails(DateTime since) => Directory.GetFiles(MailDir, "*.eml").Where(f => File.GetLastWriteTimeUtc(f) >= since)
        .Select(File.ReadAllText).ToArray();

    public static string Root
    {
        get
        {
            // Walks up from the test binaries' folder to the folder holding RAD.csproj.
            var d = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "RAD.csproj"))) d = d.Parent;
            return d.FullName;
        }
    }

    /// <summary>Upload whose file part carries a Content-Type, as a browser sends it (the site checks it, e.g. a CV's type).</summary>
    public string Upload(string id, string fileField, string fileName, string contentType, byte[] data, params (string key, string value)[] set)
    {
        var form = Fields();
        foreach (var (k, v) in set) form[Name(k)] = v;
        var button = Regex.Match(Html, "<input[^>]*name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"[^>]*>");
        if (button.Success) form[button.Groups[1].Value] = WebUtility.HtmlDecode(Attr(button.Value, "value") ?? "");
        var content = new MultipartFormDataContent();
        foreach (var kv in form) content.Add(new StringContent(kv.Value), kv.Key);
        var file = new ByteArrayContent(data);
        file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentType);
        content.Add(file, Name(fileField), fileName);
        var action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = content });
    }

    /// <summary>Sets a cookie in this browser (the admin's language, Current_LaAdmin; a member's cookies are written protected by the site, so members sign in on vlogin).</summary>
    public void Cookie(string name, string value) =>
        ((HttpClientHandler)typeof(HttpMessageInvoker).GetField("_handler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(http)!)
            .CookieContainer.Add(new Uri(Base), new System.Net.Cookie(name, value));
}
