namespace Tests.Web;

/// <summary>Front-end members: register, sign in and out, profile, forgotten password, tickets, order history.</summary>
public class MembersTests
{
    /// <summary>The mails since 'since', headers plus the decoded (base64) body.</summary>
    static string[] Mails(DateTime since) => Site.Mails(since).Select(m => m.Split("\r\n\r\n", 2))
        .Select(p => p[0] + "\n" + (p[0].Contains("base64") ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(p[1].Trim())) : p[1])).ToArray();

    /// <summary>Clicks a LinkButton (a __doPostBack link) whose ID ends its name; the first one where several rows have it.</summary>
    static void Link(Site s, string id, params (string, string)[] set) =>
        s.PostBack(System.Text.RegularExpressions.Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value, "", set);

    static string NewName() => "m" + Guid.NewGuid().ToString("N")[..10];

    /// <summary>Registers a new member on /{lang}/vlogin[/sel] and returns the browser (signed in) and the user name.</summary>
    static (Site s, string user) Register(string lang, string sel = "", string group = null)
    {
        var s = new Site();
        var user = NewName();
        s.Get("/" + lang + "/vlogin" + sel);
        var f = new List<(string, string)> { ("txb_FirstName", "Ann"), ("txb_LastName", "Lee"), ("txb_Email", user + "@example.com"),
            ("txb_Mobile", "0912"), ("txb_UserName", user), ("txb_PassRegister", "pass1234"), ("txb_ConfirmPass", "pass1234") };
        if (group != null) f.Add(("Drp_CategoryE", group));
        s.Click("ImgBtn_Register", f.ToArray());
        return (s, user);
    }

    [Fact]
    public void RegisterGreetsAndMailsTheNewMemberThenGoesToTheProfile()
    {
        Site.Sql("UPDATE TSettingCms SET RegWelcomeEmail = 1, RegWelcomeMsg = 'Glad you came' WHERE ShopID = 1 AND Lang = 0");
        var since = DateTime.UtcNow.AddSeconds(-2);
        var g = NewName();
        Site.Sql("INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status) VALUES (1, 0, 103, @g, 1)", ("@g", g));
        var id = Site.Sql("SELECT Id FROM TCatg WHERE CategoryName = @g", ("@g", g));
        var (s, user) = Register("en", "", id);
        Assert.Contains("Glad you came", s.Text("lbl_Msg"));
        Assert.Equal("Welcome ! " + id, Site.Sql("SELECT CONCAT(AdminText, ' ', Role) FROM TAccount WHERE UserName = @u", ("@u", user)));
        Assert.Contains(Mails(since), m => m.Contains("To: " + user) && m.Contains("pass1234"));
        s.Click("ImageButton_Next");
        Assert.EndsWith("/en/profile", s.Url.AbsolutePath);
        Assert.Equal(user, s.Text("lbl_Title"));
        Assert.Contains("Welcome !", s.Text("lbl_Content"));
    }

    [Fact]
    public void ATakenUserNameIsRefused()
    {
        var (_, user) = Register("en");
        var s = new Site();
        s.Get("/en/vlogin");
        s.Click("ImgBtn_Register", ("txb_FirstName", "B"), ("txb_LastName", "C"), ("txb_Email", "b@example.com"), ("txb_Mobile", "1"),
            ("txb_UserName", user), ("txb_PassRegister", "other123"), ("txb_ConfirmPass", "other123"));
        Assert.Contains("already taken", s.Text("lbl_msg"));
        Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM TAccount WHERE UserName = @u", ("@u", user)));
    }

    [Fact]
    public void AMemberEditsTheProfileSignsOutAndIsSentToVloginAfterwards()
    {
        var (s, user) = Register("en");
        s.Get("/en/profile/edit");
        Assert.Equal("Ann", s.Fields()[s.Name("txb_Name")]);
        s.Click("ImgBtn_Register", ("txb_Name", "Anna"), ("txb_Tel", "555"));
        Assert.Contains("Updated Successfully", s.Text("lbl_msg"));
        Assert.Equal("Anna 555", Site.Sql("SELECT CONCAT(FirstName, ' ', HomeTel) FROM TAccount WHERE UserName = @u", ("@u", user)));
        s.Get("/en/logout");
        Assert.EndsWith("/en/vlogin", s.Url.AbsolutePath);
        s.Get("/en/profile");
        Assert.EndsWith("/en/vlogin", s.Url.AbsolutePath);
    }

    [Fact]
    public void PersianMemberRegistersSignsInAgainAndEditsTheProfile()
    {
        var (s, user) = Register("fa");
        s.Get("/fa/logout");
        s.Get("/fa/vlogin");
        s.Click("ImgBtn_Login", ("txb_User", user), ("txb_Pass", "wrong"));
        Assert.Contains("Invalid Username or Password", s.Text("lbl_msg"));
        s.Click("ImgBtn_Login", ("txb_User", user), ("txb_Pass", "pass1234"));
        Assert.EndsWith("/en/profile", s.Url.AbsolutePath);
        s.Get("/fa/profile/edit");
        s.Click("ImgBtn_Register", ("txb_LastName", "Karimi"));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Text("lbl_msg"));
        Assert.Equal("Karimi", Site.Sql("SELECT LastName FROM TAccount WHERE UserName = @u", ("@u", user)));
    }

    [Theory]
    [InlineData("en", "Welcome")]
    [InlineData("fa", "خوش آمدید")]
    public void TheAccountBoxSignsInAndOut(string lang, string welcome)
    {
        var (_, user) = Register(lang);
        var s = new Site();
        s.Get("/" + lang + "/account");
        s.Click("ImageButton_signin", ("txb_User", user), ("txb_Pass", "bad"));
        Assert.Contains(lang == "en" ? "wrong" : "اشتباه", s.Text("lbl_tools1"));
        s.Click("ImageButton_signin", ("txb_User", user), ("txb_Pass", "pass1234"));
        Assert.Contains(welcome, s.Html);
        Assert.Equal(user, s.Text("lbl_Name"));
        if (lang == "en") Assert.Contains("Welcome (<b>" + user, s.Get("/en/accountquick"));
        s.Get("/" + lang + "/account");
        Link(s, "LB_LogOut");
        Assert.Contains("txb_User", s.Html);
        if (lang == "en") Assert.Contains("Sign In | Register", s.Get("/en/accountquick"));
    }

    [Theory]
    [InlineData("en")]
    [InlineData("fa")]
    public void AForgottenPasswordIsMailedAndAnUnknownAddressIsTold(string lang)
    {
        var (_, user) = Register(lang);
        var since = DateTime.UtcNow.AddSeconds(-2);
        var s = new Site();
        s.Get("/" + lang + "/fpass.aspx");
        s.Click("Btn_Send", ("txb_Email", user + "@example.com"));
        Assert.Contains(lang == "en" ? "has been sent" : "فرستاده شد", s.Html);
        Assert.Contains(Mails(since), m => m.Contains("To: " + user) && m.Contains("Your Password is : pass1234"));
        s.Get("/" + lang + "/fpass.aspx");
        s.Click("Btn_Send", ("txb_Email", NewName() + "@example.com"));
        Assert.Contains(lang == "en" ? "not registered" : "ثبت نشده", s.Html);
    }
}
