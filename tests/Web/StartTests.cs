namespace Tests.Web;

public class StartTests
{
    [Fact]
    public void RootGoesToTheEnglishHome()
    {
        var s = new Site();
        s.Get("/");
        // The root redirects. Url holds the final address.
        Assert.EndsWith("/en/", s.Url.AbsolutePath);
        Assert.Contains("Welcome", s.Html);
    }

    [Fact]
    public void EnglishAndPersianHomesShowTheirMasters()
    {
        // The insert runs only when the page is missing, so the test can rerun on the same
        // database.
        Site.Sql("INSERT INTO TPage (ShopID, Lang, PName, Body) SELECT 1, 1, 'home1', 'home one text' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM TPage WHERE PName = 'home1' AND Lang = 1)");
        var s = new Site();
        s.Get("/en/home");
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Status);
        Assert.Contains("Welcome", s.Html);
        s.Get("/fa/home");
        Assert.Contains("dir=\"rtl\"", s.Html);
        Assert.Contains("home one text", s.Text("lbl_home1"));
        Assert.Contains("فروشگاه راد", s.Html);
    }

    [Fact]
    public void AdminLogsInWithTheSeededAccountOnly()
    {
        var s = new Site();
        s.Get("/Dalnetra/Default.aspx?current=home");
        // A wrong password must show the message and keep the user on the login page before the
        // right one is tried.
        s.Click("Btn_Login", ("txb_UserName", "admin"), ("txb_Pass", "wrong"));
        Assert.Contains("نام کاربری یا رمز عبور اشتباه میباشد", s.Text("lbl_Msg"));
        s.Click("Btn_Login", ("txb_UserName", "admin"), ("txb_Pass", "admin"));
        Assert.Contains("current=main", s.Url.Query);
    }
}
