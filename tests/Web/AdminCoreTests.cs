using System.Text.RegularExpressions;

namespace Tests.Web;

/// <summary>Admin panel core (issue 4): login, dashboard, language, password, settings, menus, pages, statistics.</summary>
public class AdminCoreTests
{
    /// <summary>
    /// Admin screen address. "current" picks the screen.
    /// </summary>
    const string A = "/Dalnetra/Default.aspx?current=";
    /// <summary>
    /// Ten hex characters of a new Guid. Unique names let tests share one database without clearing
    /// it.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];

    [Fact]
    public void VisitorWithoutLoginIsSentToTheLoginScreen()
    {
        var s = new Site();
        s.Get(A + "settingcms");
        Assert.Contains("current=home", s.Url.Query);
        Assert.Contains("txb_UserName", s.Html);
        // the redirect ends the page: none of the screen goes out with it
        using var raw = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var r = raw.GetAsync(Site.Base + A + "settingcms").Result;
        Assert.Equal(System.Net.HttpStatusCode.Found, r.StatusCode);
        Assert.DoesNotContain("HiddenField_GridMode", r.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void AScreenPostedAfterSigningOutGoesToTheLoginAndSavesNothing()
    {
        var s = new Site().Admin();
        var url = "http://signout.test/" + U();
        s.Get(A + "links");
        // Opens the insert form through LinkButton1.
        s.PostBack(Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*LinkButton1)&#39;").Groups[1].Value, "");
        var (form, at) = (s.Html, s.Url);
        s.Get(A + "home");   // signs out
        // Restores the form captured before signing out and posts it as if from another tab.
        s.Html = form; s.Url = at;   // the form still open in another tab
        s.Click("Btn_Insert", ("txb_Tooltip", "l"), ("txb_Url", url));
        Assert.Contains("current=home", s.Url.Query);
        // Null means no row was saved.
        Assert.Null(Site.Sql("SELECT Id FROM TLinks WHERE URL = @u", ("@u", url)));
    }

    [Fact]
    public void AdminLogsInSeesTheDashboardAndMenuAndSwitchesLanguage()
    {
        var s = new Site().Admin("0");
        Assert.Contains("current=main", s.Url.Query);
        Assert.Contains("current=menubuilder", s.Html);
        s.PostBack("Drp_Language", null, ("Drp_Language", "1"));
        Assert.Contains("current=main", s.Url.Query);
        Assert.Contains("<option selected=\"selected\" value=\"1\">", s.Html);
        s.Get(A + "settingcms");
        Assert.Contains("value=\"" + Site.Sql("SELECT CoName FROM TSettingCms WHERE ShopID = 1 AND Lang = 1 ORDER BY id LIMIT 1") + "\"", s.Html);
    }

    [Fact]
    public void AdminChangesThePasswordWithPinAndLogsInWithTheNewOne()
    {
        string user = "adm" + U(), pin = new Random().Next(100000, 999999999).ToString();
        Site.Sql("INSERT INTO TAdmin (ShopID, UserName, Password, Pin) VALUES (1, @u, 'old', @p)", ("@u", user), ("@p", pin));
        var s = new Site().Admin();
        s.Get(A + "chpass");
        // A wrong current password is refused before the right one is accepted.
        s.Click("Btn_Update", ("txb_Pin", pin), ("txb_CurrentPass", "wrong"), ("txb_NewPass", "new1"), ("txb_ConfPass", "new1"));
        Assert.Contains("خطا در ورود اطلاعات", s.Html);
        s.Click("Btn_Update", ("txb_Pin", pin), ("txb_CurrentPass", "old"), ("txb_NewPass", "new1"), ("txb_ConfPass", "new1"));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Html);
        var t = new Site();
        t.Get(A + "home");
        t.Click("Btn_Login", ("txb_UserName", user), ("txb_Pass", "new1"));
        Assert.Contains("current=main", t.Url.Query);
    }

    [Fact]
    public void SiteSettingsLogoShowsOnTheFrontMaster()
    {
        // The old logo is saved and restored in the finally so other tests see the original
        // setting.
        var old = Site.Sql("SELECT Logo FROM TSettingCms WHERE ShopID = 1 AND Lang = 1 ORDER BY id LIMIT 1");
        var name = "logo" + U() + ".png";
        try
        {
            var s = new Site().Admin();
            s.Get(A + "settingcms");
            s.Upload("Btn_Update", "FileUpload1", name, new byte[] { 1 });
            Assert.Contains("عملیات مورد نظر با موفقیت انجام شد", s.Html);
            Assert.True(File.Exists(Path.Combine(Site.Root, "web", "eimg", name)));
            Assert.Contains("/eimg/" + name, new Site().Get("/fa/faq"));
            s.Click("Btn_Update");   // saved again without a file: the new logo stays
            Assert.Equal(name, Site.Sql("SELECT Logo FROM TSettingCms WHERE ShopID = 1 AND Lang = 1 ORDER BY id LIMIT 1"));
        }
        finally
        {
            Site.Sql("UPDATE TSettingCms SET Logo = @o WHERE ShopID = 1 AND Lang = 1", ("@o", old));
            File.Delete(Path.Combine(Site.Root, "web", "eimg", name));
        }
    }

    [Fact]
    public void SiteSettingsRejectAFileThatIsNoImageAndAnEmptyNumber()
    {
        var s = new Site().Admin();
        s.Get(A + "settingcms");
        // A .txt upload is refused.
        s.Upload("Btn_Update", "FileUpload1", "x" + U() + ".txt", new byte[] { 1 });
        Assert.Contains("بروز خطا در سیستم", s.Html);
        s.Get(A + "settingcms");
        // An empty number field is refused.
        s.Click("Btn_Update", ("txb_NewsImgW", ""));
        Assert.Contains("بروز خطا در سیستم", s.Html);
    }

    [Fact]
    public void ShopSettingsAreSaved()
    {
        var old = Site.Sql("SELECT SendMailBuyText FROM TSettingEshop WHERE ShopID = 1 AND Lang = 1 ORDER BY Id LIMIT 1");
        var text = "thanks " + U();
        try
        {
            var s = new Site().Admin();
            s.Get(A + "settingeshop");
            s.Click("Btn_Update", ("txb_SendMailBuyText", text));
            Assert.Contains("عملیات مورد نظر با موفقیت انجام شد", s.Html);
            s.Get(A + "settingeshop");
            Assert.Contains(text, s.Html);
        }
        finally { Site.Sql("UPDATE TSettingEshop SET SendMailBuyText = @o WHERE ShopID = 1 AND Lang = 1", ("@o", old)); }
    }

    // the __doPostBack target of the link with this text next to the menu id (nested grids of menubuilder and cmspages)
    static string Target(string html, string id, string link) =>
        Regex.Match(html, ">" + id + "</span>.*?__doPostBack\\(&#39;([^&]*" + link + ")&#39;", RegexOptions.Singleline).Groups[1].Value;

    /// <summary>
    /// Adds a menu item under the given parent, -100 by default. It returns MAX(MenuID) for the
    /// text, so the newest row wins when a name repeats.
    /// </summary>
    static string NewMenu(Site s, string name, string parent = "-100", byte[] pic = null)
    {
        s.Get(A + "menubuilder");
        s.Click("ImageBtn_NewRootNode");
        if (pic == null) s.Click("Btn_InsertMenu", ("Txb_Name", name), ("Drp_Parent", parent));
        else s.Upload("Btn_InsertMenu", "FileUpload1", "p.png", pic, ("Txb_Name", name), ("Drp_Parent", parent));
        return Site.Sql("SELECT MAX(MenuID) FROM TMenu WHERE Text = @t", ("@t", name));
    }

    [Fact]
    public void MenuBuilderAddsEditsAndDeletesWithSubtree()
    {
        var s = new Site().Admin();
        string root = "root " + U(), child = "child " + U();
        var rootId = NewMenu(s, root);
        Assert.Contains("عملیات مورد نظر با موفقیت انجام گردید", s.Html);
        var childId = NewMenu(s, child, rootId, pic: new byte[] { 1, 2 });
        Assert.Equal(rootId, Site.Sql("SELECT ParentID FROM TMenu WHERE MenuID = @m", ("@m", childId)));
        var pic = Path.Combine(Site.Root, "web", "smallpic", Site.Sql("SELECT SmallPic FROM TMenu WHERE MenuID = @m", ("@m", childId)));
        Assert.True(File.Exists(pic));
        s.Get(A + "menubuilder&Sel=" + childId);
        // Deleting the picture removes the file and resets SmallPic to nopic.png.
        s.PostBack("ctl00$ContentPlaceHolder15$ctl00$lb_DeletePic", "");
        Assert.False(File.Exists(pic));
        Assert.Equal("nopic.png", Site.Sql("SELECT SmallPic FROM TMenu WHERE MenuID = @m", ("@m", childId)));
        s.Get(A + "menubuilder");
        Assert.Contains("Sel=" + childId, s.Html);
        s.Get(A + "menubuilder&Sel=" + rootId);
        Assert.Contains(root, s.Html);
        s.Click("Btn_InsertMenu", ("Txb_Name", root + " edited"));
        Assert.Equal(root + " edited", Site.Sql("SELECT Text FROM TMenu WHERE MenuID = @m", ("@m", rootId)));
        s.Get(A + "menubuilder");
        // Deleting the root must also remove its child.
        s.PostBack(Target(s.Html, rootId, "lb_Del"), "");
        Assert.Contains("حذف با موفقیت انجام شد", s.Html);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TMenu WHERE MenuID IN (@a, @b)", ("@a", rootId), ("@b", childId)));
    }

    [Fact]
    public void MenuBuilderRefusesAnItemAsItsOwnParent()
    {
        var s = new Site().Admin();
        var id = NewMenu(s, "self " + U());
        var t = "text " + U();
        s.Get(A + "menubuilder");
        s.Click("ImageBtn_NewRootNode");
        s.Upload("Btn_InsertMenu", "FileUpload1", t + ".txt", "plain notes"u8.ToArray(), ("Txb_Name", t));   // a menu's picture is a picture
        Assert.Contains("خطا در انجام عملیات مورد نظر", s.Html);
        Assert.Empty(Directory.GetFiles(Path.Combine(Site.Root, "web", "smallpic"), "*" + t + ".txt"));
        Assert.Null(Site.Sql("SELECT MenuID FROM TMenu WHERE Text = @t", ("@t", t)));
        s.Get(A + "menubuilder&Sel=" + id);
        // The item is given itself as parent, which must be refused.
        s.Click("Btn_InsertMenu", ("Drp_Parent", id));
        Assert.Contains("سرشاخه انتخاب شده نا معتبر میباشد", s.Html);
        s.Get(A + "menubuilder");
        // The tree checkbox whose link carries this menu id.
        var box = Regex.Match(s.Html, "name=\"([^\"]*TreeView1_cs_\\d+)\" type=\"checkbox\" /><a [^>]*Sel=" + id + "\"").Groups[1].Value;
        s.Click("ImageBtn_DelSelected", (box, "on"));
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TMenu WHERE MenuID = @m", ("@m", id)));
    }
    [Fact]
    public void CmsPageOfAMenuItemIsWrittenShownAndDeleted()
    {
        var s = new Site().Admin();
        string name = "page " + U(), body = "body " + U();
        // A type 100 menu row is inserted directly to own the page.
        Site.Sql("INSERT INTO TMenu (ShopID, Lang, Type, Text, Permission) VALUES (1, 1, 100, @t, ',-100,')", ("@t", name));
        var id = Site.Sql("SELECT MAX(MenuID) FROM TMenu WHERE Text = @t", ("@t", name));
        s.Get(A + "cmspages&Sel=" + id);
        Assert.Contains(name, s.Text("lbl_PageName"));
        s.Click("Btn_InsertMenu", ("Txb_Title", name), ("Txb_Name", name), ("RadEditor1", "<p>" + body + "</p>"));
        Assert.Contains("عملیات مورد نظر با موفقیت انجام گردید", s.Html);
        Assert.Contains(body, new Site().Get("/fa/view/" + id));
        s.Get(A + "cmspages&Sel=" + id);
        s.Click("Btn_InsertMenu", ("RadEditor1", "<p>" + body + " two</p>"));
        // Saving again updates the page, so there is still one row.
        Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM TPage WHERE MenuID = @m", ("@m", id)));
        Assert.Contains(body + " two", new Site().Get("/fa/view/" + id));
        Site.Sql("UPDATE TMenu SET ParentID = NULL, Type = 100 WHERE MenuID = @m", ("@m", id));
        s.Get(A + "cmspages");
        s.PostBack(Target(s.Html, id, "lb_Del"), "");
        Assert.Contains("حذف اطلاعات با موفقیت انجام شد", s.Html);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TPage WHERE MenuID = @m", ("@m", id)));
    }

    [Fact]
    public void CmsPageOfAMissingMenuItemShowsTheError()
    {
        var s = new Site().Admin();
        s.Get(A + "cmspages&Sel=999999999");
        Assert.Contains("خطا در انجام عملیات مورد نظر", s.Html);
    }

    [Fact]
    public void NamedPageIsEditedAndShownOnTheFrontEnd()
    {
        var s = new Site().Admin("0");
        var body = "calendar " + U();
        s.Get(A + "selpages");
        s.PostBack("Drp_Page", null, ("Drp_Page", "pcalendar"));
        s.Click("Btn_InsertMenu", ("RadEditor1", body));
        Assert.Contains("عملیات مورد نظر با موفقیت انجام گردید", s.Html);
        Assert.Contains(body, new Site().Get("/en/calendar"));
    }
    [Fact]
    public void VisitStatisticsAndDailyChartForAPersianDateRange()
    {
        // A unique IP keeps these rows apart from other runs.
        string ip = "10." + U();
        // Two visits from one IP and one from another. lbl_Today counts distinct IPs, while the
        // report counts every visit.
        Site.Sql("INSERT INTO TLog (VisitDate, IP) VALUES (NOW(), @i), (NOW(), @i), (NOW(), @j)", ("@i", ip), ("@j", ip + "b"));
        var s = new Site().Admin();
        s.Get(A + "SChart");
        Assert.Equal(Site.Sql("SELECT COUNT(DISTINCT IP) FROM TLog WHERE DATE(VisitDate) = CURDATE()"), s.Text("lbl_Today"));
        s.Click("btn_Report");
        var today = Site.Sql("SELECT DATE_FORMAT(CURDATE(), '%Y-%m-%d')");
        Assert.Matches("<td>" + today + "</td><td>" + Site.Sql("SELECT COUNT(*) FROM TLog WHERE DATE(VisitDate) = CURDATE()") + "</td>", s.Html);
        var year = new System.Globalization.PersianCalendar().GetYear(DateTime.Now);
        // A "from" year after the "to" year must be refused.
        s.Click("btn_Report", ("Drp_YearFrom", year.ToString()), ("Drp_YearTo", (year - 1).ToString()));
        Assert.Contains("بازه انتخاب شده درست نمی باشد", s.Html);
    }
    [Fact]
    public void FormFieldsOfACmsPageAreAddedEditedGetValuesAndAreDeleted()
    {
        string page = "form " + U(), field = "field " + U(), value = "value " + U();
        // A type 119 menu row is the page that holds the form fields.
        Site.Sql("INSERT INTO TMenu (ShopID, Lang, Type, Text, Permission) VALUES (1, 1, 119, @t, ',-100,')", ("@t", page));
        var id = Site.Sql("SELECT MAX(MenuID) FROM TMenu WHERE Text = @t", ("@t", page));
        var s = new Site().Admin();
        s.Get(A + "cmsformpages");
        var box = Regex.Match(s.Html, "name=\"([^\"]*TreeView1_cs_\\d+)\" type=\"checkbox\" /><a [^>]*Sel=" + id + "\"").Groups[1].Value;
        // Postback target that lists the fields of the ticked page.
        const string fields = "ctl00$ContentPlaceHolder15$ctl00$btn_SelectProperty0";
        // The page's checkbox is sent ticked along with the new-field postback.
        s.PostBack("ctl00$ContentPlaceHolder15$ctl00$btn_NewProperty0", "", (box, "on"));
        s.Click("btn_submit0", ("txbSpeciality", field), ("drp_type", "1"), ("drp_Validator", "1"));
        var pid = Site.Sql("SELECT ID FROM TProperties WHERE GroupID = @g AND Special = @f AND Type = 1 AND Validator = 1", ("@g", id), ("@f", field));
        Assert.NotNull(pid);
        s.PostBack(fields, "");
        Assert.Contains(field, s.Html);
        Assert.Equal("بلی", s.Text("lbl_Validator_0"));
        s.PostBack(Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*lb_Values)&#39;").Groups[1].Value, "");
        s.Click("btn_add", ("txb_subSpecial", value));
        Assert.Equal(value, Site.Sql("SELECT Value FROM TPropertyValues WHERE PropertyID = @p", ("@p", pid)));
        Assert.Contains("value=\"" + value + "\"", s.Html);
        Assert.Contains(">" + value + "</option>", new Site().Get("/fa/view/" + id));
        s.PostBack(fields, "");
        s.PostBack(Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*btn_EditField)&#39;").Groups[1].Value, "");
        s.Click("btn_submit0", ("txbSpeciality", field + "e"), ("drp_Validator", "0"));
        // Type stays 1 while Validator becomes 0.
        Assert.Equal("1 0", Site.Sql("SELECT CONCAT(Type, ' ', Validator) FROM TProperties WHERE ID = @p AND Special = @f", ("@p", pid), ("@f", field + "e")));
        Assert.Contains(field + "e", new Site().Get("/fa/view/" + id));
        s.PostBack(fields, "");
        s.Click("Img_Del");
        Assert.Contains("اطلاعات با موفقیت حذف شد", s.Html);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TProperties WHERE ID = @p", ("@p", pid)));
    }
    [Fact]
    public void AFieldOfAPageDeletedMeanwhileIsNotReportedAdded()
    {
        string page = "gone " + U(), field = "field " + U();
        Site.Sql("INSERT INTO TMenu (ShopID, Lang, Type, Text, Permission) VALUES (1, 1, 119, @t, ',-100,')", ("@t", page));
        var id = Site.Sql("SELECT MAX(MenuID) FROM TMenu WHERE Text = @t", ("@t", page));
        var s = new Site().Admin();
        s.Get(A + "cmsformpages");
        var box = Regex.Match(s.Html, "name=\"([^\"]*TreeView1_cs_\\d+)\" type=\"checkbox\" /><a [^>]*Sel=" + id + "\"").Groups[1].Value;
        s.PostBack("ctl00$ContentPlaceHolder15$ctl00$btn_NewProperty0", "", (box, "on"));
        Site.Sql("DELETE FROM TMenu WHERE MenuID = @m", ("@m", id));   // another admin deletes the page
        s.Click("btn_submit0", ("txbSpeciality", field), ("drp_type", "1"), ("drp_Validator", "1"));
        // The message must not report success when the page no longer exists.
        Assert.DoesNotContain("با موفقیت", s.Text("lbl_msg"));
        Assert.Null(Site.Sql("SELECT ID FROM TProperties WHERE Special = @f", ("@f", field)));
    }

    [Fact]
    public void FormFieldsWithoutAPageAskForOne()
    {
        var s = new Site().Admin();
        s.Get(A + "cmsformpages");
        // No page ticked.
        s.PostBack("ctl00$ContentPlaceHolder15$ctl00$btn_SelectProperty0", "");
        Assert.Contains("ابتدا صفحه مورد نظر را انتخاب نمائید", s.Html);
    }
}
