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
    static (Site s, string user) Register(string lang, string sel = "", string group = null, string user = null)
    {
        var s = new Site();
        user ??= NewName();
        // sel adds a path such as "/3" or "/5", which decides where the browser goes after
        // registering.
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
        // Lang 0 is the /en site in these tests. The welcome message and mail are switched on
        // before registering.
        Site.Sql("UPDATE TSettingCms SET RegWelcomeEmail = 1, RegWelcomeMsg = 'Glad you came' WHERE ShopID = 1 AND Lang = 0");
        var since = DateTime.UtcNow.AddSeconds(-2);
        var g = NewName();
        // A category of type 103 serves as the member group. After registering, the account's Role
        // holds its id.
        Site.Sql("INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status) VALUES (1, 0, 103, @g, 1)", ("@g", g));
        var id = Site.Sql("SELECT Id FROM TCatg WHERE CategoryName = @g", ("@g", g));
        var (s, user) = Register("en", "", id);
        Assert.Contains("Glad you came", s.Text("lbl_Msg"));
        Assert.Equal("Welcome ! " + id, Site.Sql("SELECT CONCAT(AdminText, ' ', Role) FROM TAccount WHERE UserName = @u", ("@u", user)));
        // The welcome mail carries the password in clear, and the assertion depends on it.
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
        var (s, _) = Register("en", user: user);
        Assert.Contains("already taken", s.Text("lbl_msg"));
        // The refused second registration must leave exactly one account with the name.
        Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM TAccount WHERE UserName = @u", ("@u", user)));
    }

    [Fact]
    public void AMemberEditsTheProfileSignsOutAndIsSentToVloginAfterwards()
    {
        var (s, user) = Register("en");
        s.Get("/en/profile/edit");
        Assert.Equal("Ann", s.Fields()[s.Name("txb_Name")]);
        Assert.Equal("", s.Fields()[s.Name("txb_Pass")]);                  // the stored password is not sent back
        s.Click("ImgBtn_Register", ("txb_Name", "Anna"), ("txb_Tel", "555"), ("txb_Address", "Main st 5"));
        Assert.Contains("Updated Successfully", s.Text("lbl_msg"));
        s.Get("/en/profile/edit");
        s.Click("ImgBtn_Register");                                       // saved again unchanged, as a browser posts it
        // Saving with the password box empty keeps the stored password.
        Assert.Equal("Anna 555 Main st 5 pass1234", Site.Sql("SELECT CONCAT(FirstName, ' ', HomeTel, ' ', Address, ' ', Password) FROM TAccount WHERE UserName = @u", ("@u", user)));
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
        Assert.EndsWith("/fa/profile", s.Url.AbsolutePath);
        s.Get("/fa/profile/edit");
        Assert.Equal("", s.Fields()[s.Name("txb_Pass")]);
        s.Click("ImgBtn_Register", ("txb_LastName", "Karimi"));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Text("lbl_msg"));
        // The empty password box again leaves the password unchanged.
        Assert.Equal("Karimi pass1234", Site.Sql("SELECT CONCAT(LastName, ' ', Password) FROM TAccount WHERE UserName = @u", ("@u", user)));
        s.Click("ImgBtn_Register", ("txb_Pass", "pass5678"));             // a filled box sets the new password
        Assert.Equal("pass5678", Site.Sql("SELECT Password FROM TAccount WHERE UserName = @u", ("@u", user)));
    }

    [Theory]
    [InlineData("en")]
    [InlineData("fa")]
    public void SigningInOnTheWayToCheckoutKeepsTheBasket(string lang)
    {
        var (_, user) = Register(lang);
        var name = NewName();
        var pid = Site.Sql("INSERT INTO TProduct (ShopID, Lang, Name, PPrice, CurrentCount, CheckCount) VALUES (1, @l, @n, 1000, 5, 1); SELECT LAST_INSERT_ID()", ("@l", lang == "en" ? 0 : 1), ("@n", name));
        // A guest's browser: the basket is filled before signing in.
        var s = new Site();
        s.Get($"/{lang}/pdetails/{pid}");
        s.Click("Btn_AddToCart", ("txb_Qty", "1"));
        s.Get($"/{lang}/vlogin/4");
        s.Click("ImgBtn_Login", ("txb_User", user), ("txb_Pass", "pass1234"));
        // Signing in on vlogin/4 continues to checkout. The basket row now belongs to the member's
        // account (last assertion).
        Assert.Equal($"/{lang}/checkout", s.Url.AbsolutePath);
        Assert.Contains(name, s.Html);
        Assert.Equal(Site.Sql("SELECT AccountID FROM TAccount WHERE UserName = @u", ("@u", user)), Site.Sql("SELECT AccountID FROM TCard WHERE ProductID = @p AND ProductName = (SELECT Name FROM TProduct WHERE ProductID = @p)", ("@p", pid)));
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
        // Get returns the page text. The quick box must follow the sign-in and the sign-out.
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

    [Theory]
    [InlineData("en")]
    [InlineData("fa")]
    public void AMemberOpensATicketAnswersItAndClosesIt(string lang)
    {
        var g = new Site();
        g.Get("/" + lang + "/ticket");
        // Guests are sent to vlogin/3. Registering there and pressing Next returns to the ticket
        // page.
        Assert.EndsWith("/" + lang + "/vlogin/3", g.Url.AbsolutePath);
        var (s, user) = Register(lang, "/3");
        s.Click("ImageButton_Next");
        Assert.EndsWith("/" + lang + "/ticket", s.Url.AbsolutePath);
        s.Get("/" + lang + "/ticket");
        Link(s, "Lb_New");
        s.Click("Btn_SubmitJob", ("txb_Title", "Lamp " + user), ("txb_Comments", "It is dark"), ("Drp_Priority", "2"));
        Assert.Contains("ثبت ، با موفقیت انجام شد", s.Text("lbl_msg"));
        // Priority 2 and Status 0 identify the ticket just opened, since the user name is unique.
        var id = Site.Sql("SELECT ID FROM tjobtitle WHERE UserName = @u AND Priority = 2 AND Status = 0", ("@u", user));
        Link(s, "Lb_ViewAll");
        s.Click("Btn_Find");
        Assert.Contains("/" + lang + "/ticket/" + id + "\">Lamp " + user, s.Html);
        s.Get("/" + lang + "/ticket/" + id);
        // The text box may pad the stored comment, hence Trim.
        Assert.Equal("It is dark", s.Text("txb_Comments3").Trim());
        s.Click("Btn_Insert", ("txb_Comments2", "Still dark"));
        Assert.Contains("Still dark", s.Html);
        Assert.Equal("Still dark", Site.Sql("SELECT Comments FROM tjobanswer WHERE JobID = @id", ("@id", id)));
        s.Click("BTN_OKJob");
        // Closing the ticket sets Status from 0 to 1.
        Assert.Equal("1", Site.Sql("SELECT Status FROM tjobtitle WHERE ID = @id", ("@id", id)));
        // RB_Worked lists only closed tickets, which now include this one.
        s.Click("Btn_Find", ("st", "RB_Worked"));
        Assert.Contains("Lamp " + user, s.Html);
    }

    [Theory]
    [InlineData("en")]
    [InlineData("fa")]
    public void AMemberDoesNotSeeAnotherMembersTicket(string lang)
    {
        var (_, owner) = Register(lang);
        // A ticket owned by the first member. The second member must see neither its text nor the
        // answer button.
        var id = Site.Sql("INSERT INTO tjobtitle (ShopID, JobCreator, JobTitle, Status, Comments, Priority, PDate, UserName) VALUES (1, @u, 'Lamp', 0, 'It is dark', 1, '1405/9/19', @u); SELECT LAST_INSERT_ID()", ("@u", owner));
        var (s, _) = Register(lang);
        s.Get($"/{lang}/ticket/{id}");
        Assert.DoesNotContain("It is dark", s.Html);
        Assert.DoesNotContain("Btn_Insert", s.Html);
    }

    /// <summary>An order of the member, as checkout leaves it: waiting (Status 1), paid by bank slip (3), with its recipient.</summary>
    static string Order(string user, long price = 1000)
    {
        var gid = Site.Sql("INSERT INTO TCard (ShopID, Lang, AccountID, ProductID, ProductName, PPrice, PTax, Qty, Status, PaymentType, CardDate, PCardDate) " +
            "SELECT 1, 0, AccountID, 1, 'Desk lamp', @p, 10, 2, 1, 3, CURDATE(), '1405/9/19' FROM TAccount WHERE UserName = @u; " +
            "UPDATE TCard SET OrderGID = CardID WHERE CardID = LAST_INSERT_ID(); SELECT LAST_INSERT_ID()", ("@u", user), ("@p", price));
        // RecInfo "Post;Tehran" shows "Post" as the delivery type. Price 500 is added to the order
        // total.
        Site.Sql("INSERT INTO TRecInfo (ShopID, Lang, OrderGID, RecInfo, Name, Tel, Address, eMail, Price) VALUES (1, 0, @g, 'Post;Tehran', 'Ann Lee', '021', 'Main st', 'a@example.com', 500)", ("@g", gid));
        return gid;
    }

    [Fact]
    public void AfterACheckoutTheMemberFindsTheOrderReadsItEditsTheSlipAndMessagesTheShop()
    {
        var g = new Site();
        g.Get("/en/buy");
        Assert.EndsWith("/en/vlogin/5", g.Url.AbsolutePath);
        var (s, user) = Register("en", "/5");
        // the basket (as pdetails fills it), then checkout with a bank slip
        var gid = Site.Sql("INSERT INTO TCard (ShopID, Lang, AccountID, ProductID, ProductName, PPrice, PTax, Qty, Status, CardDate, PCardDate) SELECT 1, 0, AccountID, 1, 'Desk lamp', 1000, 10, 2, 0, CURDATE(), '1405/9/19' " +
            "FROM TAccount WHERE UserName = @u; UPDATE TCard SET OrderGID = CardID WHERE CardID = LAST_INSERT_ID(); SELECT LAST_INSERT_ID()", ("@u", user));
        // Set before checkout is loaded, which then posts ImgBtn_FishPaid.
        Site.Sql("UPDATE TSettingEshop SET FishBuy = 1 WHERE ShopID = 1 AND Lang = 0");
        s.Get("/en/checkout");
        var f = new List<(string, string)> { ("txb_BName", "Ann Lee"), ("Txb_BTel", "021"), ("Txb_BeMail", "a@example.com"), ("Txb_BAddr", "Main st"),
            ("txb_BankName", "Melli"), ("txb_BranchName", "Central"), ("txb_FishNo", "778899") };
        // Picks the second option of the delivery list, skipping the first. It is posted only when
        // the list is on the page.
        var d = System.Text.RegularExpressions.Regex.Match(s.Html, "DRP_DelivDetails\"[^>]*>\\s*<option[^>]*>[^<]*</option>\\s*<option value=\"([^\"]*)\"");
        if (d.Success) f.Add(("DRP_DelivDetails", d.Groups[1].Value));
        s.Click("ImgBtn_FishPaid", f.ToArray());
        Assert.EndsWith("/en/success/" + gid + "/buyers", s.Url.AbsolutePath);
        s.Get("/en/buy");
        Assert.Equal("1", s.Text("lbl_TotalCardItems"));
        // 2 x 1000 plus 10% tax is 2200.
        Assert.Equal("2200", s.Text("lblTotalPrice_0"));
        s.PostBack("x", null, ("RB_Status", "2"));
        // Status filter 2 lists nothing: zero items and an empty message.
        Assert.Equal("0 ", s.Text("lbl_TotalCardItems") + " " + s.Text("lbl_msg"));
        s.PostBack("x", null, ("RB_Status", "1"));
        s.Click("ImageBtn_Search");
        Assert.Equal("1", s.Text("lbl_TotalCardItems"));
        s.Click("Btn_Find", ("Txb_Search", gid));
        Assert.Contains("<td>" + gid + "</td>", s.Html);
        Link(s, "BtnViewDetails");
        Assert.Equal(gid, s.Text("lbl_OrderNo"));
        Assert.Equal("Ann Lee", s.Text("txb_BName"));
        Assert.Equal("Melli", s.Fields()[s.Name("txb_BankName")]);
        Link(s, "LinkButton3", ("txb_BankName", "Saderat"));
        Assert.Contains("اطلاعات فیش با موفقیت تغییر یافت", s.Text("lbl_msg"));
        // Only the bank name was changed, so the slip number stays as first sent.
        Assert.Equal("Saderat 778899", Site.Sql("SELECT CONCAT(BankName, ' ', FishNo) FROM TFishPaid WHERE OrderGID = @g", ("@g", gid)));
        s.Click("Btn_InsertComm", ("txb_Comments", "When will it come?"));
        Assert.Contains("When will it come?", s.Html);
        Assert.Equal("When will it come?", Site.Sql("SELECT Comment FROM TComments WHERE OrderGID = @g", ("@g", gid)));
    }

    [Fact]
    public void APersianMemberReadsTheOrderAndSendsTheBankSlip()
    {
        var g = new Site();
        g.Get("/fa/buy");
        Assert.EndsWith("/fa/vlogin/5", g.Url.AbsolutePath);
        var (s, user) = Register("fa");
        var gid = Order(user);
        s.Get("/fa/buy");
        s.Click("ImageBtn_Search");
        Assert.Contains("<td>" + gid + "</td>", s.Html);
        Link(s, "BtnViewDetails");
        Assert.Equal("پرداخت با فیش بانکی", s.Text("LB_PType"));
        Assert.Equal("Post", s.Text("LB_delivType"));
        s.Click("ImgBtn_PayAfter", ("txb_BankName", "Mellat"), ("txb_BranchName", "Central"), ("txb_FishNo", "4455"));
        // Paying an existing order later goes to /fa/success/do.
        Assert.EndsWith("/fa/success/do", s.Url.AbsolutePath);
        Assert.Equal("Mellat 4455", Site.Sql("SELECT CONCAT(BankName, ' ', FishNo) FROM TFishPaid WHERE OrderGID = @g", ("@g", gid)));
    }

    [Theory]
    [InlineData("en")]
    [InlineData("fa")]
    public void AnOrderOfLargeRialPricesShowsItsTotalWithTax(string lang)
    {
        var (s, user) = Register(lang);
        var gid = Order(user, 300000000);                                 // 2 x 300,000,000 rials + 10% tax + 500 delivery
        s.Get($"/{lang}/buy");
        s.Click("Btn_Find", ("Txb_Search", gid));
        Link(s, "BtnViewDetails");
        // 600,000,000 plus 60,000,000 tax plus 500 delivery is 660,000,500. Both languages show it
        // in Persian digits with comma grouping.
        Assert.Equal("۶۶۰,۰۰۰,۵۰۰", s.Text("lbl_TotalPrice"));
    }
}
