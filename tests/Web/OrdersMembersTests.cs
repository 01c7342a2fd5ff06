using System.Text.RegularExpressions;

namespace Tests.Web;

/// <summary>Admin orders and members (issue 6): buy, comments, comment, paidmanager, merchants, users, email.</summary>
public class OrdersMembersTests
{
    /// <summary>
    /// Eight hex characters of a new GUID, so names, messages and emails from different runs do not
    /// collide with rows left in the shared database.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Signs in as admin "1" and also sets the Current_LaAdmin cookie, which the admin pages read
    /// in addition to the sign-in.
    /// </summary>
    static Site Admin()
    {
        var s = new Site().Admin("1");
        s.Cookie("Current_LaAdmin", "1");
        return s;
    }

    // a member in fa (Lang 1); returns its AccountID
    static string Member(string first, string role = "", string email = null) =>
        Site.Sql("CALL SP_TAccount(1, NULL, 1, 1, @f, 'Test', @u, 'pw', '021', '0912', 'addr', @e, NOW(), '1405/09/19', '1', @r, '', NULL, NULL, NULL, NULL)",
            ("@f", first), ("@u", "u" + U()), ("@e", email ?? first + "@x.test"), ("@r", role));

    /// <summary>
    /// LAST_INSERT_ID is per connection, so it has to run in the same batch as the insert to return
    /// this group's id.
    /// </summary>
    static string Group(string name) =>
        Site.Sql("INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status) VALUES (1, 1, 103, @n, 1); SELECT LAST_INSERT_ID()", ("@n", name));

    // an order placed as the checkout places it: basket row, recipient, bank slip, submit; returns (AccountID, OrderGID, ProductID)
    static (string acc, string gid, string prod) Order(string first, long price = 1000)
    {
        var acc = Member(first);
        var prod = Site.Sql("INSERT INTO TProduct (ShopID, Lang, Name, PPrice, CurrentCount) VALUES (1, 1, @n, @r, 10); SELECT LAST_INSERT_ID()", ("@n", "p" + first), ("@r", price));
        // Quantity 2 at 10% tax with a stock of 10: the totals (2 x 1000 + 200 + 5000 = 7,200) and
        // the stock of 8 after approval depend on these values.
        Site.Sql("CALL SP_TCard(1, -1, 1, 1, @a, NULL, @p, @n, 'nopic.png', @r, 10, 2, 0, 0, 0, NOW(), '1405/09/19', NULL)", ("@a", acc), ("@p", prod), ("@n", "p" + first), ("@r", price));
        // The member is new, so the highest OrderGID of the account is the only order it has.
        var gid = Site.Sql("SELECT MAX(OrderGID) FROM TCard WHERE AccountID = @a", ("@a", acc));
        // The last argument, 5000, is the delivery price that is added to the order total.
        Site.Sql("CALL SP_TRecInfo(1, NULL, 1, 1, @g, 'Post;Tehran', 'r@x.test', '021', 'street 1', @r, 5000)", ("@g", gid), ("@r", "rec" + first));
        Site.Sql("CALL SP_TFishPaid(1, NULL, 1, 1, @a, @g, 'Melli', NULL, 'Branch', @f, 'payer', NULL, NOW(), '1405/09/19', 0, 0, 0, '')", ("@a", acc), ("@g", gid), ("@f", "F" + first));
        Site.Sql("CALL SP_TCard(26, NULL, 1, 1, @a, @g, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 3, NULL, NULL, NULL, NULL)", ("@a", acc), ("@g", gid));
        return (acc, gid, prod);
    }

    // posts back the link button 'id' (of the grid row that shows 'near')
    static void Link(Site s, string id, string near = null, params (string, string)[] set)
    {
        // The first row that contains 'near' wins, so 'near' must be unique on the page. If no row
        // contains it, First throws. The regex does not handle nested tables.
        var html = near == null ? s.Html : Regex.Matches(s.Html, "<tr.*?</tr>", RegexOptions.Singleline).First(m => m.Value.Contains(near)).Value;
        // The target is the full control name that ends in "$" + id, taken from the HTML-encoded
        // __doPostBack quotes. If no link matches, an empty target is posted.
        s.PostBack(Regex.Match(html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value, "", set);
    }

    [Fact]
    public void AnOrderIsOpenedMessagedApprovedAndDeleted()
    {
        var first = "buyer" + U();
        var (acc, gid, prod) = Order(first);
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=buy");
        s.Click("Btn_Find", ("Txb_Search", gid));
        Assert.Contains(first + " Test", s.Html);
        // The order number is wrapped in its own cell so that other numbers on the page that
        // contain it are not matched.
        Link(s, "BtnViewDetails", "<td>" + gid + "</td>");
        Assert.Equal(gid, s.Text("lbl_OrderNo"));
        Assert.Equal("rec" + first, s.Text("txb_BName"));
        // The slip number is an input, so it is read from the form fields rather than the text.
        Assert.Equal("F" + first, s.Fields()[s.Name("txb_FishNo")]);
        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=" + gid);
        Assert.Equal("street 1", s.Text("Txb_BAddr"));
        Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM TRecInfo WHERE OrderGID = @g", ("@g", gid)));

        var msg = "msg" + U();
        s.Click("Btn_InsertComm", ("txb_Comments", msg));
        Assert.Contains("پیغام جدید با موفقیت ثبت گردید", s.Text("lbl_msg"));
        Assert.Equal("ملاحظه شد", s.Text("Btn_IsRead_0"));
        s.Get("/Dalnetra/Default.aspx?current=comments");
        Assert.Contains(msg, s.Html);

        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=" + gid);
        Link(s, "LB_OkBuy");
        Assert.Contains("سبد خرید با موفقیت تائید شد", s.Text("lbl_msg"));
        // Approval takes the quantity of 2 off the stock of 10.
        Assert.Equal("8", Site.Sql("SELECT CurrentCount FROM TProduct WHERE ProductID = @p", ("@p", prod)));
        // MIN is 2 only when every basket row of the order has reached status 2.
        Assert.Equal("2", Site.Sql("SELECT MIN(Status) FROM TCard WHERE OrderGID = @g", ("@g", gid)));
        Assert.Equal("1", Site.Sql("SELECT Status FROM TFishPaid WHERE OrderGID = @g", ("@g", gid)));

        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=" + gid);
        Link(s, "LB_Delete");
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TCard WHERE OrderGID = @g", ("@g", gid)));
    }

    [Fact]
    public void OrdersAreFoundByDateWithTotalsAndTheSlipIsEdited()
    {
        var (acc, gid, _) = Order("date" + U());
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=buy");
        s.Click("ImageBtn_Search");   // the date lists start at today
        Assert.Contains("<td>" + gid + "</td>", s.Html);
        Assert.NotEqual("0", s.Text("lbl_TotalCardItems"));
        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=" + gid);
        Assert.Contains("۷,۲۰۰", s.Text("lbl_TotalPrice"));   // 2 x 1000 + 10% tax + 5000 delivery
        // 2 x 3,000,000,000 + 600,000,000 + 5,000 = 6,600,005,000. This is beyond Int32.MaxValue
        // (2,147,483,647), so the total must not be summed in 32 bits.
        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=" + Order("big" + U(), 3000000000).gid);
        Assert.Contains("۶,۶۰۰,۰۰۵,۰۰۰", s.Text("lbl_TotalPrice"));   // rial prices: 2 x 3,000,000,000 + 10% tax + 5000
        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=" + gid);
        Link(s, "LinkButton3", null, ("txb_BankName", "Mellat"), ("txb_FishNo", "F2"));
        Assert.Contains("اطلاعات فیش با موفقیت تغییر یافت", s.Text("lbl_msg"));
        Assert.Equal("Mellat", Site.Sql("SELECT BankName FROM TFishPaid WHERE OrderGID = @g", ("@g", gid)));
    }

    [Fact]
    public void AMissingOrderSaysSo()
    {
        var s = Admin();
        // The suffix makes the id unique, so no order can match it.
        s.Get("/Dalnetra/Default.aspx?current=buy&OrderPendID=nosuch" + U());
        Assert.Contains("موردی یافت نشد", s.Text("lbl_msg"));
    }

    [Fact]
    public void BuyersMessagesAreMarkedReadAndDeleted()
    {
        var first = "sender" + U();
        var acc = Member(first);
        var msg = "hello" + U();
        Site.Sql("CALL SP_TComments(1, NULL, 1, 0, @a, @m, '1', 0)", ("@a", acc), ("@m", msg));
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=comments");
        Assert.Contains(first + " Test", s.Html);
        // Before it is marked, the message's row shows the read button.
        Assert.Matches("Btn_IsRead[^>]*>ملاحظه شد</a>", Regex.Matches(s.Html, "<tr.*?</tr>", RegexOptions.Singleline).First(m => m.Value.Contains(msg)).Value);
        Link(s, "Btn_IsRead", msg);
        Assert.Equal("1", Site.Sql("SELECT IsRead FROM TComments WHERE Comment = @m", ("@m", msg)));
        // Switches the 'read' filter to Rb_Readed, because the message is now read and its row is
        // searched for Btn_Del next.
        s.PostBack("x", null, ("read", "Rb_Readed"));
        Link(s, "Btn_Del", msg);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TComments WHERE Comment = @m", ("@m", msg)));
        s.Get("/Dalnetra/Default.aspx?current=comment");
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Status);
    }

    [Fact]
    public void PaymentsShowInPaidManager()
    {
        var (acc, gid, _) = Order("pay" + U());
        var refNum = "REF" + U();
        // The fee of 7200 is the total of the order built by Order().
        Site.Sql("INSERT INTO TBankPaid (ShopID, AccountID, UserName, ResNum, RefNum, PaidDate, Pdate, OrderGID, Fee) VALUES (1, @a, 'u', 'RES', @r, NOW(), '1405/09/19', @g, 7200)",
            ("@a", acc), ("@r", refNum), ("@g", gid));
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=paidmanager");
        s.Click("IB_Fish");
        // "Fpay" is the slip number "F" + first, and first starts with "pay".
        Assert.Contains("Fpay", s.Html);
        s.Click("IB_Online");
        Assert.Contains(refNum, s.Html);
    }

    [Fact]
    public void AMerchantIdIsSaved()
    {
        var mid = "MID" + U();
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=merchants");
        s.Click("Btn_Update", ("txb_CurrentMID", mid));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Text("lbl_msg"));
        Assert.Equal(mid, Site.Sql("SELECT MID FROM TMerchants WHERE Code = '1' AND ShopID = 1"));
    }

    [Fact]
    public void AMemberIsFoundEditedAndDeleted()
    {
        var first = "member" + U();
        var acc = Member(first);
        var group = Group("group" + U());
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=users");
        // Link without 'near' searches the whole page, so LinkButton1 must be the only link with
        // that id.
        Link(s, "LinkButton1");
        s.Click("ImageBtn_Search", ("txb_SearchInfo", first));
        Assert.Contains(first, s.Html);
        s.Get("/Dalnetra/Default.aspx?current=users&usershgfdid=" + acc);
        Assert.Equal(first, s.Fields()[s.Name("txb_Name")]);
        Assert.Equal("", s.Fields()[s.Name("txb_Pass")]);   // the stored password is not sent back
        s.Click("Btn_Update", ("txb_LastName", "Edited"), ("Drp_CategoryE", group), ("RadEditor1", "<b>vip</b>"));
        Assert.Contains("تغییرات با موفقیت انجام شد", s.Text("lbl_msg"));
        // Password stays 'pw' because the update posted an empty txb_Pass. Role takes the group id
        // chosen in Drp_CategoryE.
        Assert.Equal("Edited|" + group + "|<b>vip</b>|pw", Site.Sql("SELECT CONCAT_WS('|', LastName, Role, AdminText, Password) FROM TAccount WHERE AccountID = @a", ("@a", acc)));
        s.Get("/Dalnetra/Default.aspx?current=users&usershgfdid=" + acc);
        s.Click("Btn_Update", ("txb_Pass", "pw2"));
        Assert.Equal("pw2", Site.Sql("SELECT Password FROM TAccount WHERE AccountID = @a", ("@a", acc)));
        Link(s, "Btn_Del", first);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TAccount WHERE AccountID = @a", ("@a", acc)));
    }

    [Fact]
    public void MembersOfAGroupAreFoundByDateAndDeletedTogether()
    {
        var group = Group("bulk" + U());
        var a = Member("a" + U(), group);
        var b = Member("b" + U(), group);
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=users");
        Link(s, "LinkButton1");
        s.Click("ImageBtn_Search", ("Drp_Groups", group));
        // Nothing is ticked yet, so the bulk delete must refuse. The page is then loaded again
        // from the start.
        s.Click("ImageBtn_DelAll");
        Assert.Contains("موردی انتخاب نشده است", s.Text("lbl_msg"));
        s.Get("/Dalnetra/Default.aspx?current=users");
        Link(s, "LinkButton1");
        s.Click("ImageBtn_Search", ("Drp_Groups", group));
        // every row is a member of the group (the newest group is also the default of a Persian sign-up running alongside): tick ours
        var rows = Regex.Matches(s.Html, "name=\"([^\"]*Ch_Select)\"[^>]*/><span[^>]*>(\\d+)</span>").Select(m => (box: m.Groups[1].Value, id: m.Groups[2].Value)).ToArray();
        // Each match pairs a Ch_Select checkbox name with the account id in the span that follows
        // it.
        Assert.All(rows, r => Assert.Equal(group, Site.Sql("SELECT Role FROM TAccount WHERE AccountID = @i", ("@i", r.id))));
        var boxes = rows.Where(r => r.id == a || r.id == b).Select(r => (r.box, "on")).ToArray();
        // Both members must be listed, or the delete below would prove nothing for the missing
        // one.
        Assert.Equal(2, boxes.Length);
        s.Click("ImageBtn_DelAll", boxes);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TAccount WHERE AccountID IN (@a, @b)", ("@a", a), ("@b", b)));
    }

    [Fact]
    public void AMissingMemberShowsTheError()
    {
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=users&usershgfdid=999999999");
        Assert.Contains("Error Detected", s.Text("lbl_msg"));
    }

    [Fact]
    public void ANewsletterReachesEachMemberOfTheGroup()
    {
        var name = "letter" + U();
        var group = Group(name);
        var emails = new[] { "m1" + U() + "@x.test", "m2" + U() + "@x.test" };
        foreach (var e in emails) Member("n" + U(), group, e);
        // Two seconds are taken off to allow for clock drift between the test and the captured
        // mail.
        var since = DateTime.UtcNow.AddSeconds(-2);
        var s = Admin();
        s.Get("/Dalnetra/Default.aspx?current=email");
        // The group's checkbox is found by its label text. Its posted value is the group id.
        var box = Regex.Match(s.Html, "name=\"([^\"]*chGroups\\$\\d+)\"[^>]*/><label[^>]*>" + name).Groups[1].Value;
        var subject = "subject" + U();
        var file = System.Text.Encoding.ASCII.GetBytes("price list " + U());
        s.Upload("Btn_Send", "FileUpload1", "prices.txt", file, (box, group), ("Txb_Subject", subject), ("RadEditor2", "<p>news</p>"));
        Assert.Contains("تعداد 2 ایمیل ارسال شد", s.Text("lbl_msg"));
        var mails = Site.Mails(since).Where(m => m.Contains(subject)).ToArray();
        // Each address gets exactly one mail. The 19-byte attachment encodes to a single base64
        // line, so it can be searched as one string.
        Assert.All(emails, e => Assert.Contains(Convert.ToBase64String(file), Assert.Single(mails, m => m.Contains(e))));
    }
}
