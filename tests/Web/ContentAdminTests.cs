using System.Text.RegularExpressions;

namespace Tests.Web;

/// <summary>Admin content screens (issue 7): news, articles, projects, popup, ads, links, gallery, polls, tickets.</summary>
public class ContentAdminTests
{
    /// <summary>
    /// Ten hex characters of a fresh GUID, making every title, name and URL built from it unique
    /// per run.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];
    static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

    // a link button (or a row's command link) of the page, clicked
    static void Link(Site s, string id, params (string, string)[] set) =>
        s.PostBack(Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value, "", set);

    /// <summary>
    /// Each call logs in a new admin session, so no view state carries over from an earlier screen.
    /// </summary>
    static Site Screen(string current) { var s = new Site().Admin(); s.Get("/Dalnetra/Default.aspx?current=" + current); return s; }

    static readonly byte[] Txt = "plain notes"u8.ToArray();
    static bool Stored(string folder, string end) => Directory.GetFiles(Path.Combine(Site.Root, "web", folder), "*" + end).Length > 0;
    static string Msg(Site s) => s.Text("lbl_msg");

    // the target of a link in the grid row whose box holds 'value'
    static string RowLink(Site s, string value, string link) =>
        Regex.Match(s.Html, "value=\"" + Regex.Escape(value) + "\"(?:(?!</tr>).)*?__doPostBack\\(&#39;([^&]*" + link + ")&#39;", RegexOptions.Singleline).Groups[1].Value;

    // a category made on the screen's category view; returns its id
    static string Category(Site s, string name)
    {
        // Opens the category view, which is also where the item screens list categories.
        Link(s, "LinkButton3");
        s.Click("Btn_InsertCatg", ("Txb_CatgName", name));
        Assert.Contains("ثبت با موفقیت انجام شد", s.Html);
        // The screen shows no id, so it is read back by the unique name.
        return Site.Sql("SELECT Id FROM TCatg WHERE CategoryName = @n", ("@n", name));
    }

    [Theory]
    [InlineData("news", "TNews", "FileUpload1", "FileUpload2")]
    [InlineData("articles", "TArticles", "FileUpload3", "FileUpload4")]
    [InlineData("projects", "TProjects", "FileUpload1", "FileUpload2")]
    public void AnItemIsAddedEditedSearchedAndDeleted(string current, string table, string picture, string pictureE)
    {
        var s = Screen(current);
        string u = U(), cat = Category(s, "g" + u);
        Link(s, "LinkButton1");
        // One field set is reused for every attempt. The width 20 applies because Ch_Resize is on.
        var set = new List<(string, string)> { ("txb_Title", "t" + u), ("txb_SmallDesc", "d"), ("Drp_Category", cat), ("Ch_Resize", "on"), ("txb_NewImgW", "20"), ("RadEditor1", "<p>b" + u + "</p>") };
        // A refused picture gives the generic error message and saves no file.
        s.Upload("Btn_Insert", picture, "p" + u + ".txt", Txt, set.ToArray());   // the picture field takes pictures
        Assert.Equal("بروز خطا", Msg(s));
        Assert.False(Stored("eimg", "p" + u + ".txt"));
        // A priority that is not a number makes the insert fail, so no row may exist.
        s.Click("Btn_Insert", set.Append(("txb_Priority", "x")).ToArray());   // a failed insert says so
        Assert.Equal("بروز خطا", Msg(s));
        Assert.Null(Site.Sql($"SELECT NewsID FROM {table} WHERE Title = @t", ("@t", "t" + u)));
        set.Add(("txb_Priority", "1"));
        // On articles FileUpload1 is the attachment, saved under a name ending "_doc.txt". The
        // others upload the item's picture.
        if (current == "articles") s.Upload("Btn_Insert", "FileUpload1", "doc.txt", "text/plain", "x"u8.ToArray(), set.ToArray());
        else s.Upload("Btn_Insert", picture, "p.png", Png, set.ToArray());
        // All three tables name their key NewsID.
        var id = Site.Sql($"SELECT NewsID FROM {table} WHERE Title = @t AND Category = @c AND Lang = 1", ("@t", "t" + u), ("@c", cat));
        Assert.NotNull(id);
        Assert.Contains("newshgfdid=" + id + "\">t" + u, s.Html);
        // Taken before leaving the page, because the href is only in this list.
        var edit = s.Href("newshgfdid=" + id);
        if (current == "articles") Assert.EndsWith("_doc.txt", Site.Sql("SELECT AttachFile FROM TArticles WHERE NewsID = @i", ("@i", id)));
        else Assert.True(File.Exists(Path.Combine(Site.Root, "web", "eimg", Site.Sql($"SELECT SmallPic FROM {table} WHERE NewsID = @i", ("@i", id)))));
        // Projects are not checked on a front page here.
        if (current != "projects")
        {
            s.Get("/fa/" + current + "/" + id);
            Assert.Contains("b" + u, s.Html);
        }
        s.Get(edit);
        Assert.Contains("value=\"t" + u + "\"", s.Html);
        var pic = Site.Sql($"SELECT SmallPic FROM {table} WHERE NewsID = @i", ("@i", id));
        // A refused picture on edit must keep the previous SmallPic.
        s.Upload("Btn_Update", pictureE, "e" + u + ".txt", Txt);
        Assert.False(Stored("eimg", "e" + u + ".txt"));
        Assert.Equal(pic, Site.Sql($"SELECT SmallPic FROM {table} WHERE NewsID = @i", ("@i", id)));
        s.Click("Btn_Update", ("txb_ETitle", "e" + u));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Html);
        Assert.Equal("e" + u, Site.Sql($"SELECT Title FROM {table} WHERE NewsID = @i", ("@i", id)));
        // The category is fresh, so the search must list exactly one item. That also makes LB_Del
        // below hit it.
        s.Click("ImageBtn_Search", ("Drp_Groups", cat));
        Assert.Contains(">e" + u + "</a>", s.Html);
        Assert.Single(Regex.Matches(s.Html, "newshgfdid=\\d+\">"));
        Link(s, "LB_Del");
        Assert.Contains("حذف با موفقیت انجام شد", s.Html);
        Assert.Null(Site.Sql($"SELECT NewsID FROM {table} WHERE NewsID = @i", ("@i", id)));
    }

    [Theory]
    [InlineData("news", "LB_Edit")]
    [InlineData("articles", "LB_Edit")]
    [InlineData("projects", "LB_Edit")]
    [InlineData("imgGallery", "LB_Edit")]
    [InlineData("users", "Btn_EditCatg")]
    public void AfterACategoryIsEditedInsertAddsANewOne(string current, string edit)
    {
        var s = Screen(current);
        string u = U(), a = Category(s, "a" + u);
        // Opens the row for editing. The first insert then renames it, and only the second adds a
        // new row.
        s.PostBack(RowLink(s, "a" + u, edit), "");
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "a2" + u));
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "b" + u));
        Assert.Equal("a2" + u, Site.Sql("SELECT CategoryName FROM TCatg WHERE Id = @a", ("@a", a)));
        Assert.NotNull(Site.Sql("SELECT Id FROM TCatg WHERE CategoryName = @n", ("@n", "b" + u)));
    }

    [Fact]
    public void ThePopupIsAddedEditedAndShownOnTheFaHome()
    {
        var s = Screen("eventspopup");
        var u = U();
        Link(s, "LinkButton3");
        s.Click("Btn_Insert", ("txb_Title", "t" + u), ("RadEditor1", "x"), ("ch_statusNew", "on"));
        var id = Site.Sql("SELECT NewsID FROM TEventsPopup WHERE Title = @t AND Lang = 1 AND Status = 1", ("@t", "t" + u));
        Assert.Contains("newshgfdid=" + id + "\">t" + u, s.Html);
        s.Get(s.Href("newshgfdid=" + id));
        s.Click("Btn_Update", ("txb_ETitle", "e" + u), ("RadEditor2", "popup " + u));
        Assert.Equal("popup " + u, Site.Sql("SELECT Comment FROM TEventsPopup WHERE NewsID = @i AND Title = @t", ("@i", id), ("@t", "e" + u)));
        // the row the fa master shows (EventsPopup op 12): the newest active one of the language (ours, or one another test added since)
        Assert.True(int.Parse(id) <= int.Parse(Site.Sql("CALL SP_TEventsPopup(12, 1, 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)")));
        Link(s, "LB_Del");
        Assert.Null(Site.Sql("SELECT NewsID FROM TEventsPopup WHERE NewsID = @i", ("@i", id)));
    }

    [Fact]
    public void AnAdIsAddedWithItsPictureShownOnTheHomeAndBulkDeleted()
    {
        var s = Screen("ads");
        var url = "http://ads.test/" + U();
        Link(s, "LinkButton1");
        var u = U();
        s.Upload("Btn_Insert", "FileUpload1", "ad" + u + ".txt", Txt, ("txb_Tooltip", "ad"), ("txb_Url", url));   // an ad's picture is a picture
        Assert.Equal("بروز خطا", Msg(s));
        Assert.False(Stored("eimg", "ad" + u + ".txt"));
        // The same failure path on a save with no upload.
        s.Click("Btn_Insert", ("txb_Priority", "x"));   // a failed save says so
        Assert.Equal("بروز خطا", Msg(s));
        Assert.Null(Site.Sql("SELECT Id FROM TAdvertise WHERE URL = @u", ("@u", url)));
        s.Upload("Btn_Insert", "FileUpload1", "ad.png", Png, ("txb_Tooltip", "ad"), ("txb_Url", url), ("Ch_Resize", "on"), ("txb_NewImgW", "30"), ("txb_Priority", "1"));
        var id = Site.Sql("SELECT Id FROM TAdvertise WHERE URL = @u AND Status = 1 AND Lang = 1", ("@u", url));
        var pic = Site.Sql("SELECT SmallPic FROM TAdvertise WHERE Id = @i", ("@i", id));
        Assert.True(File.Exists(Path.Combine(Site.Root, "web", "eimg", pic)));
        var home = new Site(); home.Get("/fa/home");
        Assert.Contains("href='" + url + "'", home.Html);
        Assert.Contains(pic, home.Html);
        s = Screen("ads");
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Answer(pic));
        s.Get(s.Href("adhgsfdid=" + id));
        // On the edit page Btn_Insert saves into the open ad rather than adding one.
        s.Click("Btn_Insert", ("txb_Tooltip", "edited"), ("txb_Priority", "7"));
        Assert.Equal("edited 7", Site.Sql("SELECT CONCAT(ToolTip, ' ', Priority) FROM TAdvertise WHERE Id = @i", ("@i", id)));
        // The Ch_Select box of the row that links to this ad, so only it is deleted.
        var box = Regex.Match(s.Html, "name=\"([^\"]*Ch_Select)\"[^>]*>(?:(?!</tr>).)*adhgsfdid=" + id + "\"", RegexOptions.Singleline).Groups[1].Value;
        s.Click("ImageBtn_DelAll", (box, "on"));
        Assert.Contains("حذف با موفقیت انجام شد", s.Html);
        Assert.Null(Site.Sql("SELECT Id FROM TAdvertise WHERE Id = @i", ("@i", id)));
    }

    [Fact]
    public void ALinkIsAddedEditedAndDeleted()
    {
        var s = Screen("links");
        var url = "http://links.test/" + U();
        Link(s, "LinkButton1");
        s.Click("Btn_Insert", ("txb_Tooltip", "l"), ("txb_Url", url), ("Drp_Target", "_self"));
        var id = Site.Sql("SELECT Id FROM TLinks WHERE URL = @u AND Target = '_self'", ("@u", url));
        Assert.Contains("adhgsfdid=" + id + "\">l</a>", s.Html);
        s.Get(s.Href("adhgsfdid=" + id));
        // The failed save must leave the tooltip unchanged.
        s.Click("Btn_Insert", ("txb_Tooltip", "l2"), ("txb_Priority", "x"));   // a failed save says so
        Assert.Equal("بروز خطا", Msg(s));
        Assert.Equal("l", Site.Sql("SELECT ToolTip FROM TLinks WHERE Id = @i", ("@i", id)));
        s.Click("Btn_Insert", ("txb_Tooltip", "l2"), ("txb_Priority", "1"));
        Assert.Contains("adhgsfdid=" + id + "\">l2</a>", s.Html);
        Link(s, "LB_Del");
        Assert.Null(Site.Sql("SELECT Id FROM TLinks WHERE Id = @i", ("@i", id)));
    }

    [Fact]
    public void AGalleryPictureIsUploadedResizedAndListed()
    {
        var s = Screen("imgGallery");
        var u = U();
        var group = Category(s, "g" + u);
        Link(s, "LinkButton1");
        s.Upload("btn_Insert", "FileUpload1", "p" + u + ".txt", Txt, ("Drp_Groups2", group), ("txb_FName", "p" + u), ("txb_GallImgW", "40"), ("txb_Priority", "1"));   // the gallery holds pictures
        Assert.False(Stored("files", "p" + u + ".txt"));
        s.Upload("btn_Insert", "FileUpload1", "p.png", Png, ("Drp_Groups2", group), ("txb_FName", "p" + u), ("txb_GallImgW", "40"), ("txb_Priority", "1"));
        Assert.Contains("عکس جدید با موفقیت ثبت گردید", s.Html);
        var small = Site.Sql("SELECT SmallPic FROM TGallery WHERE PicName = @n AND GroupId = @g", ("@n", "p" + u), ("@g", group));
        Assert.True(File.Exists(Path.Combine(Site.Root, "web", "files", small)));
        // Changing the group list posts back and lists that group's pictures.
        s.PostBack("Drp_Groups", null, ("Drp_Groups", group));
        Assert.Contains(small, s.Html);
        var front = new Site(); front.Get("/fa/imgGallery/" + group);
        Assert.Contains("p" + u, front.Html);
        Link(s, "LB_Del");
        Assert.Null(Site.Sql("SELECT Id FROM TGallery WHERE GroupId = @g", ("@g", group)));
    }

    [Fact]
    public void APollIsCreatedActivatedAndShownToVisitors()
    {
        var s = Screen("poll");
        var u = U();
        Link(s, "LinkButton1");
        s.Click("btnSave", ("txb_Title", "t" + u), ("txb_Question", "q" + u), ("txb_Answer1", "yes"), ("txb_Answer2", "no"), ("txb_Thanks", "thx"));
        Assert.Contains("اطلاعات شما ثبت شد", s.Html);
        var id = Site.Sql("SELECT PollID FROM TPoll WHERE PollTitle = @t AND PollStatus = 0 AND Lang = 1", ("@t", "t" + u));
        var row = Regex.Match(s.Html, "<tr[^>]*>(?:(?!</tr>).)*>t" + u + "<(?:(?!</tr>).)*", RegexOptions.Singleline).Value;
        Assert.Contains("فعال شود", row);
        // The status link of our row only, because other polls are listed too.
        s.PostBack(Regex.Match(row, "__doPostBack\\(&#39;([^&]*btnChangeStatus)&#39;").Groups[1].Value, "");
        Assert.Equal("1", Site.Sql("SELECT PollStatus FROM TPoll WHERE PollID = @i", ("@i", id)));
        var v = new Site(); v.Get("/fa/poll");
        // visitors see the newest active poll: ours, unless another test activated a newer one meanwhile
        if (Site.Sql("SELECT MAX(PollID) FROM TPoll WHERE Lang = 1 AND PollStatus = 1") == id) Assert.Contains("q" + u, v.Html);
        // Re-read after the postback, since the page was rebuilt.
        row = Regex.Match(s.Html, "<tr[^>]*>(?:(?!</tr>).)*>t" + u + "<(?:(?!</tr>).)*", RegexOptions.Singleline).Value;
        s.PostBack(Regex.Match(row, "__doPostBack\\(&#39;([^&]*btnDelete)&#39;").Groups[1].Value, "");
        Assert.Null(Site.Sql("SELECT PollID FROM TPoll WHERE PollID = @i", ("@i", id)));
    }

    [Fact]
    public void AMembersTicketIsAnsweredAndClosedByTheAdmin()
    {
        var m = new Site();
        var user = "member" + U();
        // The member is seeded straight into the table, so the test does not depend on sign-up.
        Site.Sql("INSERT INTO TAccount (ShopID, Lang, UserName, Password, Role) VALUES (1, 1, @u, 'pass1234', '3')", ("@u", user));
        m.Get("/fa/vlogin");
        m.Click("ImgBtn_Login", ("txb_User", user), ("txb_Pass", "pass1234"));
        m.Get("/fa/ticket");
        Link(m, "Lb_New");
        m.Click("Btn_SubmitJob", ("txb_Title", "Help " + user), ("txb_Comments", "late order"), ("Drp_Priority", "1"));
        var id = Site.Sql("SELECT ID FROM tjobtitle WHERE UserName = @u AND Status = 0", ("@u", user));
        var s = Screen("ticket");
        s.Click("btn_FindByDate");
        Assert.Contains("jhgfdretijhgd=" + id + "\">Help " + user, s.Html);
        s.Get(s.Href("jhgfdretijhgd=" + id));
        Assert.Contains("late order", s.Html);
        // The answer's attachment is saved under a prefixed name ending "_bill.txt".
        s.Upload("Btn_Insert", "FileUpload1", "bill.txt", "x"u8.ToArray(), ("txb_Comments2", "on its way"));
        Assert.Contains("پاسخ جدید با موفقیت ثبت شد", s.Html);
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Answer("_bill.txt"));
        Assert.Equal("Admin", Site.Sql("SELECT UserName FROM tjobanswer WHERE JobID = @i AND Comments = 'on its way'", ("@i", id)));
        s.Click("BTN_OKJob");
        Assert.Equal("1", Site.Sql("SELECT Status FROM tjobtitle WHERE ID = @i", ("@i", id)));
        // Lists closed tickets, where the closed ticket must now appear.
        s.Click("Btn_Find", ("w", "RB_Worked"));
        Assert.Contains("Help " + user, s.Html);
        m.Get("/fa/ticket/" + id);
        Assert.Contains("on its way", m.Html);
    }

    [Fact]
    public void ErrorPathsShowTheirMessages()
    {
        // Id 0 names no item and gives the input-error message.
        var s = Screen("news&newshgfdid=0");
        Assert.Contains("خطا در ورود اطلاعات", s.Html);
        s = Screen("news");
        s.Click("ImageBtn_DelAll");
        Assert.Contains("موردی انتخاب نشده است", s.Html);
        Link(s, "LinkButton1");
        s.Upload("Btn_Insert", "FileUpload1", "p.png", Png, ("txb_Title", "t"), ("Ch_Resize", "on"), ("txb_NewImgW", ""));
        Assert.Contains("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", s.Html);
        s = Screen("ads&adhgsfdid=0");
        Assert.Contains("Invalid Input", s.Html);
        s = Screen("imgGallery");
        Link(s, "LinkButton1");
        s.Click("btn_Insert", ("txb_FName", "x"));
        Assert.Contains("لطفا ابتدا عكس را انتخاب نمائید", s.Html);
    }
}
