namespace Tests.Web;

/// <summary>Admin panel core (issue 4): login, dashboard, language, password, settings, menus, pages, statistics.</summary>
public class AdminCoreTests
{
    static string U() => Guid.NewGuid().ToString("N")[..10];

    [Fact]
    public void VisitorWithoutLoginIsSentToTheLoginScreen()
    {
        var s = new Site();
        s.Get("/Dalnetra/Default.aspx?current=settingcms");
        Assert.Contains("current=home", s.Url.Query);
        Assert.Contains("txb_UserName", s.Html);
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
    }

    [Fact]
    public void AdminChangesThePasswordWithPinAndLogsInWithTheNewOne()
    {
        string user = "adm" + U(), pin = new Random().Next(100000, 999999999).ToString();
        Site.Sql("INSERT INTO TAdmin (ShopID, UserName, Password, Pin) VALUES (1, @u, 'old', @p)", ("@u", user), ("@p", pin));
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=chpass");
        s.Click("Btn_Update", ("txb_Pin", pin), ("txb_CurrentPass", "wrong"), ("txb_NewPass", "new1"), ("txb_ConfPass", "new1"));
        Assert.Contains("خطا در ورود اطلاعات", s.Html);
        s.Click("Btn_Update", ("txb_Pin", pin), ("txb_CurrentPass", "old"), ("txb_NewPass", "new1"), ("txb_ConfPass", "new1"));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Html);
        var t = new Site();
        t.Get("/Dalnetra/Default.aspx?current=home");
        t.Click("Btn_Login", ("txb_UserName", user), ("txb_Pass", "new1"));
        Assert.Contains("current=main", t.Url.Query);
    }

    [Fact]
    public void SiteSettingsLogoShowsOnTheFrontMaster()
    {
        var old = Site.Sql("SELECT Logo FROM TSettingCms WHERE ShopID = 1 AND Lang = 1 ORDER BY id LIMIT 1");
        var name = "logo" + U() + ".png";
        var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
        try
        {
            var s = new Site().Admin();
            s.Get("/Dalnetra/Default.aspx?current=settingcms");
            s.Upload("Btn_Update", "FileUpload1", name, png);
            Assert.Contains("عملیات مورد نظر با موفقیت انجام شد", s.Html);
            Assert.True(File.Exists(Path.Combine(Site.Root, "web", "eimg", name)));
            Assert.Contains("/eimg/" + name, new Site().Get("/fa/faq"));
        }
        finally
        {
            Site.Sql("UPDATE TSettingCms SET Logo = @o WHERE ShopID = 1 AND Lang = 1", ("@o", old));
            File.Delete(Path.Combine(Site.Root, "web", "eimg", name));
        }
    }

    [Fact]
    public void SiteSettingsRejectAFileThatIsNoImage()
    {
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=settingcms");
        s.Upload("Btn_Update", "FileUpload1", "x" + U() + ".txt", new byte[] { 1 });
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
            s.Get("/Dalnetra/Default.aspx?current=settingeshop");
            s.Click("Btn_Update", ("txb_SendMailBuyText", text));
            Assert.Contains("عملیات مورد نظر با موفقیت انجام شد", s.Html);
            s.Get("/Dalnetra/Default.aspx?current=settingeshop");
            Assert.Contains(text, s.Html);
        }
        finally { Site.Sql("UPDATE TSettingEshop SET SendMailBuyText = @o WHERE ShopID = 1 AND Lang = 1", ("@o", old)); }
    }
}
