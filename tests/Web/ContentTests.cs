using System.Text;
using System.Text.RegularExpressions;

namespace Tests.Web;

/// <summary>Front end content and forms (issue 10): menus, pages, news, articles, galleries, polls, contact and job forms.</summary>
public class ContentTests
{
    /// <summary>
    /// Ten hex characters of a new GUID. Every name built from it is unique, so rows left by
    /// earlier runs never match the lookups by name.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];

    // a menu item (and its page) in a language; returns its MenuID
    static string Menu(int lang, int type, string text, string permission = ",-100,", string description = "")
    {
        Site.Sql("INSERT INTO TMenu (ShopID, Lang, Type, Text, Description, Permission) VALUES (1, @l, @t, @x, @d, @p)",
            ("@l", lang), ("@t", type), ("@x", text), ("@d", description), ("@p", permission));
        // The text is unique, so MAX picks the row just inserted even though the table keeps rows
        // from other tests.
        return Site.Sql("SELECT MAX(MenuID) FROM TMenu WHERE Text = @x", ("@x", text));
    }

    /// <summary>
    /// A menu item plus its page body. The body "&lt;p&gt;body {text}&lt;/p&gt;" is what the tests
    /// look for in the HTML.
    /// </summary>
    static string Page(int lang, string text, string permission)
    {
        var id = Menu(lang, 100, text, permission);
        // The page gets the same permission list as its menu item.
        Site.Sql("CALL SP_TPage(1, @l, 1, @m, 1, @x, @x, @b, '', '', @p, 100, -1)", ("@l", lang), ("@m", id), ("@x", text), ("@b", "<p>body " + text + "</p>"), ("@p", permission));
        return id;
    }

    // the mails since 'since' that mention 'marker', with their base64 parts decoded
    static string[] Mails(DateTime since, string marker) => Site.Mails(since)
        .Select(m => m + string.Concat(Regex.Matches(m, "base64\\r?\\n(?:[^\\r\\n]+\\r?\\n)*\\r?\\n([A-Za-z0-9+/=\\r\\n]+)")
            .Select(x => Encoding.UTF8.GetString(Convert.FromBase64String(x.Groups[1].Value)))))
        .Where(m => m.Contains(marker)).ToArray();

    // a member of group 3, signed in on the sign-in page
    static Site Member()
    {
        // The account is inserted directly rather than registered. Signing in through the page
        // makes this Site carry the member's session for later requests.
        var user = "member" + U();
        Site.Sql("INSERT INTO TAccount (ShopID, Lang, UserName, Password, Role) VALUES (1, 0, @u, 'pass1234', '3')", ("@u", user));
        var s = new Site();
        s.Get("/en/vlogin");
        s.Click("ImgBtn_Login", ("txb_User", user), ("txb_Pass", "pass1234"));
        return s;
    }

    static string Catg(int lang, int type, string name)
    {
        Site.Sql("INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status) VALUES (1, @l, @t, @c, 1)", ("@l", lang), ("@t", type), ("@c", name));
        return Site.Sql("SELECT MAX(Id) FROM TCatg WHERE CategoryName = @c", ("@c", name));
    }

    [Fact]
    public void MenuLinksGoToTheScreenOfTheirType()
    {
        var s = new Site();
        // Each menu Type must send /en/Url/{id} to the path listed. "{0}" stands for the item's
        // own id, and an unknown type (999) lands on home.
        foreach (var (type, target) in new[] { (100, "/en/view/{0}"), (102, "/en/contact"), (103, "/en/news"), (104, "/en/imgGallery"),
            (107, "/en/articles"), (114, "/en/join"), (117, "/en/reselers"), (119, "/en/faform/{0}"), (999, "/en/home") })
        {
            var id = Menu(0, type, "menu " + U());
            s.Get("/en/Url/" + id);
            Assert.StartsWith(string.Format(target, id), s.Url.AbsolutePath);
        }
        // The Persian poll item is reached through the lowercase "url" route and must land on
        // exactly /fa/poll/{id}.
        var poll = Menu(1, 116, "poll " + U());
        s.Get("/fa/url/" + poll);
        Assert.Equal("/fa/poll/" + poll, s.Url.AbsolutePath);
        // A type-100 item with a Description goes to that path instead of /view/{id}.
        s.Get("/en/Url/" + Menu(0, 100, "away " + U(), description: "/en/faq"));
        Assert.Equal("/en/faq", s.Url.AbsolutePath);
    }

    [Fact]
    public void GuestReadsAPublicPageAndIsSentToSignInByAMembersPage()
    {
        var open = "open " + U();
        var sub = Menu(0, 100, "sub " + U());
        // A permission list that also holds -100 lets a guest read the page. The ",3," list below
        // does not.
        var id = Page(0, open, ",-100,3,");
        // The sub item is hung under the page so its link shows on the page (checked below).
        Site.Sql("UPDATE TMenu SET ParentID = @p WHERE MenuID = @m", ("@p", id), ("@m", sub));
        var s = new Site();
        s.Get("/en/view/" + id);
        Assert.Equal(open, s.Text("lbl_Title"));
        Assert.Contains("body " + open, s.Html);
        Assert.Contains("/en/Url/" + sub, s.Html);
        var closed = Page(0, "closed " + U(), ",3,");
        s.Get("/en/view/" + closed);
        // The sign-in path carries the page the guest was sent from.
        Assert.Equal("/en/vlogin/view/" + closed, s.Url.AbsolutePath);
        var m = Member();
        m.Get("/en/view/" + closed);
        Assert.Contains("body closed", m.Html);
        var fa = Page(1, "fa " + U(), ",3,");
        s.Get("/fa/view/" + fa);
        Assert.Equal("/fa/vlogin/view/" + fa, s.Url.AbsolutePath);
    }

    [Fact]
    public void PersianFormPageMailsTheFilledFields()
    {
        var text = "form " + U();
        var id = Page(1, text, ",-100,");
        // Both fields belong to the page through GroupID = page id. They are posted by position:
        // "0_Special" is the first, "1_Special" the second.
        Site.Sql("INSERT INTO TProperties (ShopID, Lang, GroupID, Special, Type, Validator) VALUES (1, 1, @g, 'Your name', 4, 1), (1, 1, @g, 'Agree', 3, 0)", ("@g", id));
        var s = new Site();
        s.Get("/fa/view/" + id);
        Assert.Contains("body " + text, s.Html);
        // One second back, so a mail stamped in the same second still counts. The unique name then
        // has to match exactly one mail.
        var since = DateTime.UtcNow.AddSeconds(-1);
        var name = "name" + U();
        s.Click("btnSubmitForm", ("0_Special", name), ("1_Special", "on"));
        Assert.Contains("اطلاعات با موفقیت ارسال شد", s.Text("lbl_msg"));
        var mail = Assert.Single(Mails(since, name));
        Assert.Contains("Your name", mail);
        // The checkbox posted as "on" is mailed as the Persian word checked here.
        Assert.Contains("بلی", mail);
    }

    [Fact]
    public void ContactFormIsMailed()
    {
        // Seeds the contact text in both languages and the calendar text in English only where
        // missing. NOT EXISTS keeps reruns from adding duplicates, and without these rows the
        // labels show "--".
        Site.Sql("INSERT INTO TPage (ShopID, Lang, PName, Body) SELECT 1, l, p, 'page text' FROM (SELECT 0 l, 'pcontact' p UNION SELECT 1, 'pcontact' UNION SELECT 0, 'pcalendar') x WHERE NOT EXISTS (SELECT 1 FROM TPage WHERE PName = p AND Lang = l)");
        var s = new Site();
        s.Get("/en/contact");
        Assert.NotEqual("--", s.Text("lbl_Content"));
        s.Get("/en/calendar");
        Assert.NotEqual("--", s.Text("lbl_Content"));
        s.Get("/fa/contact");
        var since = DateTime.UtcNow.AddSeconds(-1);
        var name = "visitor" + U();
        s.Click("Btn_Send", ("txb_Name", name), ("txb_Email", "v@example.com"), ("txb_phone", "021"), ("txb_Comments", "hello\r\nthere"));
        Assert.Contains("پیام شما با موفقیت ارسال گردید", s.Text("lbl_msg"));
        // The line break in the comments reaches the mail as "<br />".
        Assert.Contains("hello<br />there", Assert.Single(Mails(since, name)));
    }

    [Fact]
    public void JobApplicationMailsTheResume()
    {
        var s = new Site();
        s.Get("/en/join");
        var since = DateTime.UtcNow.AddSeconds(-1);
        var name = "applicant" + U();
        s.Upload("Btn_Send", "FileUpload1", "cv.pdf", "application/pdf", Encoding.UTF8.GetBytes("cv of " + name), ("txb_Name", name), ("txb_Email", "a@example.com"), ("txb_phone", "1"));
        Assert.Contains("Your resume has been sent", s.Html);
        var mail = Assert.Single(Mails(since, "cv of " + name));
        Assert.Contains("filename=cv.pdf", mail);
        using var browser = new HttpClient();   // a browser gets the validators' script: the Persian form checks the e-mail pattern on the e-mail box
        browser.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
        Assert.Matches("RegularExpressionValidator1.controltovalidate = \"\\w*_txb_Email\"", browser.GetStringAsync(Site.Base + "/fa/join").Result);
    }

    [Fact]
    public void ResumeThatIsTooLargeOrNotADocumentIsRefused()
    {
        var s = new Site();
        s.Get("/en/join");
        // 201 KB is 205,824 bytes, just over the 200 KB limit the message names.
        s.Upload("Btn_Send", "FileUpload1", "cv.pdf", "application/pdf", new byte[201 * 1024], ("txb_Name", "big"));
        Assert.Equal("File Size Less Than 200kb Required", s.Text("lbl_msg"));
        s.Get("/fa/join");
        // A .txt file is refused by its format even though it is small.
        s.Upload("Btn_Send", "FileUpload1", "cv.txt", "text/plain", new byte[10], ("txb_Name", "txt"));
        Assert.Equal("فرمت فایل غیر مجاز میباشد", s.Text("lbl_msg"));
        s.Get("/fa/join");
        // Posting with no file at all gets its own message.
        s.Click("Btn_Send", ("txb_Name", "none"));
        Assert.Equal("فایل رزومه انتخاب نشده است", s.Text("lbl_msg"));
    }

    [Theory]
    [InlineData("en")]
    [InlineData("fa")]
    public void EmploymentAndSupportFormsAreMailed(string lang)
    {
        var s = new Site();
        s.Get($"/{lang}/estekhdamform");
        var since = DateTime.UtcNow.AddSeconds(-1);
        var name = "employee" + U();
        s.Upload("btn_Send", "flp_Resume", "cv.doc", "application/msword", new byte[] { 1, 2 }, ("txb_Name", name), ("txb_Hoghoogh", "1000"));
        // Both languages answer with the same Persian message.
        Assert.Equal("فرم با موفقیت ارسال گردید", s.Text("lbl_msg"));
        var mail = Assert.Single(Mails(since, name));
        Assert.Contains("1000", mail);
        Assert.Contains("filename=cv.doc", mail);
        s.Get($"/{lang}/onlinesupport");
        s.Click("btn_Send", ("txb_CompanyName", "co" + name), ("txb_ProdSerial", "SN-42"));
        Assert.Equal("فرم با موفقیت ارسال گردید", s.Text("lbl_msg"));
        // The earlier "since" still works because "co" plus the unique name matches only this
        // mail.
        Assert.Contains("SN-42", Assert.Single(Mails(since, "co" + name)));
    }

    [Fact]
    public void ApplicationFormsSendGuestsToSignInAndMailMembersForms()
    {
        var s = new Site();
        s.Get("/en/enform");
        // Each form sends a guest to sign-in with its own number in the path.
        Assert.Equal("/en/vlogin/6", s.Url.AbsolutePath);
        s.Get("/fa/faform");
        Assert.Equal("/fa/vlogin/7", s.Url.AbsolutePath);

        var m = Member();
        m.Get("/en/enform");
        var since = DateTime.UtcNow.AddSeconds(-1);
        var name = "first" + U();
        m.Upload("btn_Send", "fu_AttachLogoBrand1", "logo.png", "image/png", new byte[] { 7 }, ("txb_Fname", name));
        Assert.Contains("Successfully Sent", m.Text("lbl_msg"));
        // The uploaded logo.png is mailed under the field's name, keeping its extension.
        Assert.Contains("AttachLogoBrand1.png", Assert.Single(Mails(since, name)));

        m.Get("/fa/faform");
        // ImageButton1 is clicked first; only then is btn_Send0 posted.
        m.Click("ImageButton1");
        name = "fa" + U();
        m.Click("btn_Send0", ("txb_Fname", name));
        Assert.Equal("فرم با موفقیت ارسال گردید", m.Text("lbl_msg"));
        Assert.Single(Mails(since, name));
    }

    [Fact]
    public void PlainPagesAndWidgetsLoadAndThePersianSearchBoxGoesToFind()
    {
        var s = new Site();
        foreach (var p in new[] { "/en/faq", "/en/transit", "/en/export", "/en/branches", "/en/import", "/fa/faq", "/en/reselers", "/fa/reselers", "/en/ads", "/fa/rss", "/en/calendar" })
        {
            s.Get(p);
            Assert.Equal(System.Net.HttpStatusCode.OK, s.Status);
        }
        // A visit dated a day back makes both yesterday's count and the total at least 1, whatever
        // other tests logged.
        Site.Sql("INSERT INTO TLog (VisitDate, IP) VALUES (NOW() - INTERVAL 1 DAY, '10.0.0.10')");
        s.Get("/fa/Statistics");
        Assert.True(int.Parse(s.Text("lbl_Yesterday")) >= 1);
        Assert.True(int.Parse(s.Text("lbl_MALL")) >= 1);
        s.Get("/fa/home");
        s.Click("Lb_Search2", ("txb_Search", "lamp"));
        Assert.Equal("/fa/find/lamp", s.Url.AbsolutePath);
    }

    [Theory]
    [InlineData("TNews", 101, "news")]
    [InlineData("TArticles", 107, "articles")]
    public void NewsAndArticlesAreListedByCategoryAndRead(string table, int type, string path)
    {
        foreach (var (lang, l) in new[] { (0, "en"), (1, "fa") })
        {
            var cat = "cat " + U();
            var cid = Catg(lang, type, cat);
            var title = "title " + U();
            // Both tables are read back through the NewsID column (next line).
            Site.Sql($"INSERT INTO {table} (ShopID, Lang, NewsDate, PDate, Category, Title, Comment, SmallPic, AttachFile, Priority) VALUES (1, @l, NOW(), '1405/09/19', @c, @t, 'the text', 'n.jpg', 'nofile', 1000000)",
                ("@l", lang), ("@c", cid), ("@t", title));
            var id = Site.Sql($"SELECT MAX(NewsID) FROM {table} WHERE Title = @t", ("@t", title));
            var s = new Site();
            s.Get($"/{l}/{path}");
            Assert.Contains($"/{l}/{path}/{id}'>{title}<", s.Html);
            // The category list shows its count after two spaces.
            Assert.Contains(cat + "  (1)", s.Html);
            // Choosing the category in the dropdown must leave exactly one item link on the page.
            s.PostBack("Drp_Groups", null, ("Drp_Groups", cid));
            Assert.Single(Regex.Matches(s.Html, $"/{l}/{path}/\\d+'"));
            s.Get($"/{l}/{path}/{id}");
            Assert.Equal(title, s.Text("lbl_Name"));
            Assert.Equal("the text", s.Text("lbl_Comment"));
            // Only the Persian page is checked for PDate shown as stored.
            if (lang == 1) Assert.Equal("1405/09/19", s.Text("lbl_Date"));
        }
    }

    [Fact]
    public void GalleryGroupsAreBrowsed()
    {
        var small = "s" + U() + ".png";
        // The small picture needs a real file under web/files for the request at the end of the
        // gallery test to answer OK.
        File.WriteAllBytes(Path.Combine(Site.Root, "web", "files", small), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg=="));
        string Group(int lang, string name)
        {
            var g = Catg(lang, 104, name);
            // Two pictures per group. The first has ShowPlace 1 and is the cover; the second uses
            // the file written above. The group count therefore reads "(2)".
            Site.Sql("INSERT INTO TGallery (ShopID, Lang, GroupId, PicName, SmallPic, LargePic, GName, ShowPlace, Priority) VALUES (1, @l, @g, @p, 's1.jpg', 'l1.jpg', @c, 1, 1000000), (1, @l, @g, 'second', @s, 'l2.jpg', @c, 0, 1)",
                ("@l", lang), ("@g", g), ("@c", name), ("@p", "cover " + name), ("@s", small));
            return g;
        }
        var fa = "fa group " + U();
        var g = Group(1, fa);
        var s = new Site();
        s.Get("/fa/imgGallery");
        Assert.Contains($"/fa/imgGallery/{g}'", s.Html);
        s.Get("/fa/imgGallery/" + g);
        Assert.Equal(fa, s.Text("lbl_GTitle"));
        // The large picture of the second row must show on the group page.
        Assert.Contains("/files/l2.jpg", s.Html);
        var en = "en group " + U();
        g = Group(0, en);
        foreach (var page in new[] { "/en/imgGallery", "/en/gallery" })
        {
            s.Get(page);
            Assert.Contains(en + "  (2)", s.Html);
            s.PostBack("Drp_Groups", null, ("Drp_Groups", g));
            Assert.Contains("cover " + en, s.Html);
            Assert.Contains("/files/l2.jpg", s.Html);
            if (page == "/en/gallery") Assert.Equal(System.Net.HttpStatusCode.OK, s.Answer(small + "&size=160"));
        }
    }

    [Fact]
    public void VisitorVotesOnceAWeekAndSeesTheResult()
    {
        var q = "question " + U();
        // Open from a day back to a day ahead, so the poll is current at any hour the test runs.
        Site.Sql("INSERT INTO TPoll (ShopID, Lang, PollTitle, PollStatus, DateFrom, DateTo, Question, Answer1, Answer2, PollMessage) VALUES (1, 1, 't', 1, NOW() - INTERVAL 1 DAY, NOW() + INTERVAL 1 DAY, @q, 'yes', 'no', @m)",
            ("@q", q), ("@m", "thanks " + q));
        var id = Site.Sql("SELECT PollID FROM TPoll WHERE Question = @q", ("@q", q));
        var s = new Site();
        s.Get("/fa/poll/" + Menu(1, 116, "poll " + U()));
        Assert.Equal(q, s.Text("lblQuestion"));
        s.Click("btnVote", ("rb_Answers", "2"));
        Assert.Equal("thanks " + q, s.Text("lblThx"));
        // Answer 2 was chosen, so only CountAnswer2 rises, from 0 to 1.
        Assert.Equal("1", Site.Sql("SELECT CountAnswer2 FROM TPoll WHERE PollID = @i", ("@i", id)));
        s.Get("/fa/poll");
        // After one vote the same visitor gets no vote button and a disabled form.
        Assert.DoesNotContain("btnVote", s.Html);
        Assert.Contains("disabled", s.Html);
        // Backslashes are turned into slashes before matching, so a link written with either slash
        // matches.
        Assert.Contains("pollResult.aspx?pollid=" + id, s.Html.Replace('\\', '/'));
        s.Get("/fa/pollResult.aspx?pollid=" + id);
        Assert.Equal(q, s.Text("lbl_Question"));
        // The chart data is HTML-encoded, so the quotes show up as &#39;.
        Assert.Contains("name=&#39;no&#39; value=&#39;1&#39;", s.Html);
    }

    [Fact]
    public void PersianHomeShowsTheNewestPopupAndTheAdsWidgetItsAds()
    {
        var note = "notice " + U();
        Site.Sql("INSERT INTO TEventsPopup (ShopID, Lang, Status, Title, Comment) VALUES (1, 1, 1, 't', @c)", ("@c", note));
        var s = new Site();
        s.Get("/fa/");
        // The popup shows only on the bare /fa/ root. The next request to /fa/home must not show
        // it.
        Assert.Contains($"<div id=\"popup\">{note}</div>", s.Html);
        s.Get("/fa/home");
        Assert.DoesNotContain(note, s.Html);
        var ad = "ad " + U();
        Site.Sql("INSERT INTO TAdvertise (ShopID, Lang, SmallPic, ToolTip, URL, Target, Status, Priority) VALUES (1, 0, 'a.jpg', @t, 'http://example.com/', '_blank', 1, 1000000)", ("@t", ad));
        s.Get("/en/ads");
        // The ad's ToolTip becomes the image's alt text.
        Assert.Contains($"alt='{ad}'", s.Html);
    }

    [Fact]
    public void AGalleryPictureIsTitledWithItsWholeName()
    {
        var g = Catg(0, 104, "garden " + U());
        var pic = "Ann's garden " + U();
        Site.Sql("INSERT INTO TGallery (ShopID, Lang, GroupId, PicName, SmallPic, LargePic, GName, ShowPlace, Priority) VALUES (1, 0, @g, @p, 's1.jpg', 'l1.jpg', 'garden', 1, 1)", ("@g", g), ("@p", pic));
        var s = new Site();
        s.Get("/en/gallery");
        s.PostBack("Drp_Groups", null, ("Drp_Groups", g));
        // The title attribute is single-quoted and the regex stops at the first raw quote. A raw
        // apostrophe would cut "Ann's garden …" short, so only the encoded form decodes back to
        // the whole name.
        Assert.Equal(pic, System.Net.WebUtility.HtmlDecode(Regex.Match(s.Html, "/files/l1.jpg' class='group1 cboxElement' title='([^']*)'").Groups[1].Value));
    }

    [Fact]
    public void ThePollChartNamesAnswersWithAnApostropheOrAnAmpersand()
    {
        var q = "question " + U();
        // The doubled quote is SQL escaping for "don't know".
        Site.Sql("INSERT INTO TPoll (ShopID, Lang, PollTitle, PollStatus, Question, Answer1, Answer2, CountAnswer1, CountAnswer2) VALUES (1, 1, 't', 0, @q, 'don''t know', 'R&D', 3, 2)", ("@q", q));
        var s = new Site();
        s.Get("/fa/pollResult.aspx?pollid=" + Site.Sql("SELECT PollID FROM TPoll WHERE Question = @q", ("@q", q)));
        // FlashVars holds "dataXML=<…>&chartWidth=…". The slice takes just the XML, and
        // XElement.Parse throws unless the apostrophe and the ampersand in the names are escaped.
        var vars = System.Net.WebUtility.HtmlDecode(Regex.Match(s.Html, "name=\"FlashVars\" value=\"([^\"]*)\"").Groups[1].Value);
        var chart = System.Xml.Linq.XElement.Parse(vars["dataXML=".Length..vars.IndexOf("&chartWidth=")]);
        Assert.Equal(new[] { "don't know", "R&D" }, chart.Elements("set").Select(e => (string)e.Attribute("name")));
    }
}
