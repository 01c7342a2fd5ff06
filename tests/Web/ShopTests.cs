using System.Text;
using System.Text.RegularExpressions;

namespace Tests.Web;

/// <summary>Front end shop (issue 9): categories, brands, product lists and details, search, basket, checkout, downloads.</summary>
public class ShopTests
{
    /// <summary>
    /// Expected Persian messages: too many items for the stock, and changes saved.
    /// </summary>
    const string OverStock = "بیشتر از موجودی کالا انتخاب شده است", Saved = "تغییرات با موفقیت انجام گردید";

    /// <summary>
    /// Runs LAST_INSERT_ID in the same batch as the insert, because its value is per connection.
    /// </summary>
    static string Id(string insert, params (string, object)[] a) => Site.Sql(insert + "; SELECT LAST_INSERT_ID()", a);

    // a group (menu type 108) with 7 products of one brand (stock 5, price i*1000), a delivery method with two destinations
    record Shop(int Lang, string L, string T, string G, string B, string[] P);
    static Shop Catalogue(int lang)
    {
        var t = Guid.NewGuid().ToString("N")[..8];
        // A Home menu is added only when the language has no active one, so repeated runs keep a
        // single one.
        Site.Sql("INSERT INTO TMenu (ShopID, Lang, Type, Text, Status, Permission) SELECT 1, @l, 101, 'Home', 1, ',-100,' FROM DUAL " +
            "WHERE NOT EXISTS (SELECT 1 FROM TMenu WHERE Type = 101 AND Lang = @l AND Status = 1 AND ShopID = 1)", ("@l", lang));
        var g = Id("INSERT INTO TMenu (ShopID, Lang, Type, Text, Status, ShowInCatg, Permission) VALUES (1, @l, 108, @n, 1, 1, ',-100,')", ("@l", lang), ("@n", "grp" + t));
        var b = Id("INSERT INTO TBrands (ShopID, Lang, Name, Status) VALUES (1, @l, @n, 1)", ("@l", lang), ("@n", "brd" + t));
        // Only p1 is a selected product. With 7 products and 6 to a page, page 2 always holds
        // exactly one.
        var p = Enumerable.Range(1, 7).Select(i => Id("INSERT INTO TProduct (ShopID, Lang, ProductGuID, Name, Brand, PPrice, CurrentCount, CheckCount, SmallPic, ShowSelected) " +
            "VALUES (1, @l, @g, @n, @b, @p, 5, 1, 'p.jpg', @s)", ("@l", lang), ("@g", g), ("@n", $"p{i}{t}"), ("@b", b), ("@p", i * 1000), ("@s", i == 1 ? 1 : 0))).ToArray();
        // Both destinations share one delivery name. They are told apart by price: 700 for the
        // city, 900 for the town.
        Site.Sql("INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status) VALUES (1, @l, 200, @n, 0); " +
            "INSERT INTO TDelivery (ShopID, Lang, DeliveryName, DeliveryPrice, DeliveryAddress, Description) VALUES (1, @l, @n, 700, 'city', 'to city'), (1, @l, @n, 900, 'town', 'to town')",
            ("@l", lang), ("@n", "post" + t));
        return new Shop(lang, lang == 0 ? "en" : "fa", t, g, b, p);
    }

    /// <summary>
    /// Appends the decoded text of every base64 part to the raw mail, so the marker is also found
    /// in encoded bodies. FromBase64String ignores the line breaks inside the block.
    /// </summary>
    static string[] Mails(DateTime since, string marker) => Site.Mails(since)
        .Select(m => m + string.Concat(Regex.Matches(m, "base64\\r?\\n(?:[^\\r\\n]+\\r?\\n)*\\r?\\n([A-Za-z0-9+/=\\r\\n]+)")
            .Select(x => Encoding.UTF8.GetString(Convert.FromBase64String(x.Groups[1].Value)))))
        .Where(m => m.Contains(marker)).ToArray();

    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    public void VisitorBrowsesBuysAndChecksOut(int lang, bool bySlip)
    {
        var c = Catalogue(lang); var l = c.L;
        // Added once per language. The success page shows it in lbl_Content.
        Site.Sql("INSERT INTO TPage (ShopID, Lang, PName, Body) SELECT 1, @l, 'shopthx', 'Thanks' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM TPage WHERE PName = 'shopthx' AND Lang = @l)", ("@l", lang));
        Site.Sql("INSERT INTO TProperties (ShopID, Lang, GroupID, Special) VALUES (1, @l, @g, 'weight'); INSERT INTO TProductProperty (PropertyID, ProductID, Value) VALUES (LAST_INSERT_ID(), @p, '12 kg')", ("@l", lang), ("@g", c.G), ("@p", c.P[1]));
        var s = new Site();
        s.Get($"/{l}/category");
        Assert.Contains($"/{l}/viewprod/{c.G}'", s.Html);
        s.Get($"/{l}/brands");
        Assert.Contains($"/{l}/viewprod/br-{c.B}'", s.Html);
        s.Get($"/{l}/viewprod/{c.G}");                                    // newest first, 6 a page
        Assert.Equal("grp" + c.T, s.Text("lbl_Title"));
        // Newest first, page 1 holds p7 to p2, so p1 is not on it.
        Assert.Contains("p7" + c.T, s.Text("DataList_01")); Assert.DoesNotContain("p1" + c.T, s.Text("DataList_01"));
        Assert.Contains($"/{l}/viewprod/{c.G}/2/0>", s.Html);
        s.Get($"/{l}/viewprod/{c.G}/2/1");                                // page 2 by price: the cheapest
        Assert.Contains("p1" + c.T, s.Text("DataList_01")); Assert.DoesNotContain("p2" + c.T, s.Text("DataList_01"));
        s.Get($"/{l}/viewprod/br-{c.B}");
        Assert.Equal("brd" + c.T, s.Text("lbl_Title"));
        s.Click("Btn_Add");                                               // p7
        s.Get($"/{l}/pdetails/{c.P[1]}");
        Assert.Equal("p2" + c.T, s.Text("lbl_ProductName"));
        Assert.Contains($"href='/{l}/Url/", s.Text("lbl_nav"));
        Assert.Equal("1", s.Text("lbl_Visit"));
        Assert.Contains("12 kg", s.Html);
        Assert.Contains("p3" + c.T, s.Text("DataList2"));                 // suggestions of the group
        s.Click("Btn_AddToCart", ("txb_Qty", "2"));
        // The count is of basket rows, p7 and p2, not of items: there are 3 items.
        Assert.Equal("( 2 عدد )", s.Text("hlink_Count"));
        s.Get($"/{l}/ProductPrint.aspx?ProdCode={c.P[1]}");
        Assert.Contains("lbl_PName\">p2" + c.T, s.Html);
        if (lang == 1) { s.Get("/fa/home"); Assert.Contains($"/fa/pdetails/{c.P[0]}'", s.Text("lbl_scroll")); } // selected products

        // 1 - lang picks the other language.
        var other = Id("INSERT INTO TProduct (ShopID, Lang, Name, PPrice, CurrentCount, CheckCount) VALUES (1, @l, @n, 500, 5, 1)", ("@l", 1 - lang), ("@n", "other" + c.T));
        s.Get($"/{(lang == 0 ? "fa" : "en")}/pdetails/{other}");
        s.Click("Btn_AddToCart", ("txb_Qty", "1"));                       // a basket of the other language
        Assert.Contains("other" + c.T, s.Get($"/{(lang == 0 ? "fa" : "en")}/card"));
        s.Get($"/{l}/card");
        Assert.DoesNotContain("other" + c.T, s.Html);
        // p7 at 7,000 plus 2 x p2 at 2,000 gives 11,000. The other-language item is not included.
        Assert.Equal("۱۱,۰۰۰", s.Text("lbl_TotalCardPrice"));
        s.Get($"/{l}/checkout");
        var gid = s.Text("lbl_OrderNo");
        string Qty() => Regex.Matches(s.Html, "name=\"([^\"]*\\$Txb_Qty)\"").Last().Groups[1].Value;   // p2's row
        // 6 exceeds the stock of 5.
        s.Click("ImageBtn_QTYUpdate", (Qty(), "6"));
        Assert.Equal(OverStock, s.Text("lbl_Msg0"));
        s.Click("ImageBtn_QTYUpdate", (Qty(), "3"));
        Assert.Equal(Saved, s.Text("lbl_Msg0"));
        // 7,000 + 3 x 2,000 = 13,000.
        Assert.Equal("۱۳,۰۰۰", s.Text("lbl_TotalCardPrice"));
        // A null button posts only the changed field, so the page reacts as it does to a selection
        // change.
        s.Click(null, ("RB_delivType", "post" + c.T));
        s.Click(null, ("DRP_DelivDetails", "700"));
        Assert.Equal("۷۰۰", s.Text("lbl_DelivPrice"));
        Assert.Equal("to city", s.Text("lbl_Description"));
        Assert.Equal("۱۳,۷۰۰", s.Text("lbl_TotalCardPrice"));
        var buyer = $"b{c.T}@example.com"; var start = DateTime.UtcNow.AddSeconds(-2);
        var rec = new[] { ("txb_BName", "Ali"), ("Txb_BTel", "0912"), ("Txb_BeMail", buyer), ("Txb_BAddr", "Street 1") };
        if (bySlip)
            s.Click("ImgBtn_FishPaid", rec.Concat(new[] { ("txb_BankName", "Melli"), ("txb_BranchName", "B1"), ("txb_FishNo", "77" + c.T), ("txb_PersonName", "Ali") }).ToArray());
        else
        {
            // The first post switches the payment choice to Rb_After. Only then is the pay-after
            // button clicked.
            s.Click(null, rec.Append(("pay", "Rb_After")).ToArray());
            s.Click("ImgBtn_PayAfter", rec);
        }
        Assert.Equal($"/{l}/success/{gid}/{(bySlip ? "buyers" : "do")}", s.Url.AbsolutePath);
        Assert.NotEqual("", s.Text("lbl_Content"));
        if (bySlip) Assert.Contains(gid, s.Text("lbl_msg"));
        // The DISTINCT makes this a single value: 3 for a slip, 2 for pay-after.
        Assert.Equal(bySlip ? "3" : "2", Site.Sql("SELECT GROUP_CONCAT(DISTINCT PaymentType) FROM TCard WHERE OrderGID = @g AND Status = 1", ("@g", gid)));
        // p7's quantity of 1 plus p2's quantity of 3.
        Assert.Equal("4", Site.Sql("SELECT SUM(Qty) FROM TCard WHERE OrderGID = @g", ("@g", gid)));
        // The basket row of the other language is left unsubmitted.
        Assert.Equal("0", Site.Sql("SELECT Status FROM TCard WHERE ProductID = @p AND ProductName = (SELECT Name FROM TProduct WHERE ProductID = @p)", ("@p", other)));
        Assert.Equal("700", Site.Sql("SELECT Price FROM TRecInfo WHERE OrderGID = @g AND eMail = @m", ("@g", gid), ("@m", buyer)));
        Assert.Equal(bySlip ? "1" : "0", Site.Sql("SELECT COUNT(*) FROM TFishPaid WHERE OrderGID = @g AND FishNo = @f", ("@g", gid), ("@f", "77" + c.T)));
        var mails = Mails(start, buyer);
        // Exactly two mails mention the buyer, and one of them is addressed to the buyer.
        Assert.Equal(2, mails.Length);
        Assert.All(mails, m => Assert.Contains(gid, m));
        Assert.Contains(mails, m => m.Contains("To: " + buyer));
        s.Get($"/{l}/card");
        Assert.Equal("( 0 عدد )", s.Text("hlink_Count"));
    }

    [Fact]
    public void AddingMoreThanTheStockToTheBasketIsRefused()
    {
        var c = Catalogue(0); var s = new Site();
        s.Get($"/en/pdetails/{c.P[0]}");
        // 6 exceeds the stock of 5, so the basket stays empty.
        s.Click("Btn_AddToCart", ("txb_Qty", "6"));
        Assert.Contains("از موجودی فعلی کالا بیشتر میباشد", s.Text("lbl_msg"));
        Assert.Equal("( 0 عدد )", s.Text("hlink_Count"));
    }

    [Fact]
    public void BasketItemIsRemoved()
    {
        var c = Catalogue(1); var s = new Site();
        s.Get($"/fa/viewprod/{c.G}");
        s.Click("Btn_Add");
        s.Get("/fa/card");
        Assert.Contains("p7" + c.T, s.Text("Grid_Card"));
        s.PostBack(Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*Lb_Delete)&#39;").Groups[1].Value, null);
        Assert.Contains("سبد خرید شما خالی است", s.Html);
        Assert.Equal("( 0 عدد )", s.Text("hlink_Count"));
    }

    [Fact]
    public void SearchFindsAProductAndANewsItem()
    {
        var c = Catalogue(1);
        var news = Id("INSERT INTO TNews (ShopID, Lang, Title, SmallDesc, Status) VALUES (1, 1, @t, 'about the shop', 1)", ("@t", "news " + c.T));
        var s = new Site();
        s.Get("/fa/home");
        s.Click("Lb_Search2", ("txb_Search", c.T));                       // the master's search box
        Assert.Equal("/fa/find/" + c.T, s.Url.AbsolutePath);
        Assert.Contains($"/fa/pdetails/{c.P[0]}'", s.Html);
        Assert.Contains($"/fa/news/{news}'", s.Html);
        // Seven products and one news item all contain the token.
        Assert.Contains("(8 مورد)", s.Text("lbl_Title"));
        s.Get("/en/find/" + c.T);
        // The catalogue is Persian only, so English finds nothing.
        Assert.Contains("No Items Found.", s.Text("lbl_Result"));
    }

    [Fact]
    public void DownloadsOfAProductInAGroup()
    {
        var c = Catalogue(0);
        Site.Sql("INSERT INTO TFiles (ProductID, FileName, FileTitle) VALUES (@p, 'm.zip', @t)", ("@p", c.P[2]), ("@t", "manual" + c.T));
        var s = new Site();
        s.Get($"/en/filesview/{c.G}");
        s.PostBack("drp_Products", null, ("drp_Products", c.P[2]));
        Assert.Contains($"<a href='/files/m.zip'>manual{c.T}</a>", s.Html);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ANewSortOrderIsAppliedOnAPageOfTheList(int lang)
    {
        var c = Catalogue(lang);
        Site.Sql("UPDATE TProduct SET PPrice = 99000 WHERE ProductID = @p", ("@p", c.P[0]));   // p1, the oldest, is the dearest
        var s = new Site();
        s.Get($"/{c.L}/viewprod/{c.G}/2/0");                              // page 2, newest first: p1
        Assert.Contains("p1" + c.T, s.Text("DataList_01"));
        // By price, descending: p1 at 99,000 and p7 to p3 fill page 1, which leaves p2. Changing
        // the sort keeps page 2.
        s.PostBack("DropDownList1", null, ("DropDownList1", "PPrice"));   // page 2 by price: p2, the cheapest
        Assert.Contains("p2" + c.T, s.Text("DataList_01")); Assert.DoesNotContain("p1" + c.T, s.Text("DataList_01"));
    }

    // a basket of one product of the catalogue, at the checkout with the catalogue's delivery chosen
    static Site Checkout(Shop c, long price)
    {
        var s = new Site();
        s.Get($"/{c.L}/pdetails/{c.P[0]}");
        s.Click("Btn_AddToCart", ("txb_Qty", "1"));
        // Sets the basket row's own price and tax, which the checkout total is taken from.
        Site.Sql("UPDATE TCard SET PPrice = @v, PTax = 10 WHERE ProductID = @p AND ProductName = (SELECT Name FROM TProduct WHERE ProductID = @p)", ("@v", price), ("@p", c.P[0]));
        s.Get($"/{c.L}/checkout");
        s.Click(null, ("RB_delivType", "post" + c.T));
        s.Click(null, ("DRP_DelivDetails", "700"));
        return s;
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ALargeRialPriceIsTotalledWithItsTax(int lang)
    {
        var s = Checkout(Catalogue(lang), 300000000);
        // 300,000,000 + 10% tax = 330,000,000, plus 700 for delivery = 330,000,700.
        Assert.Equal("۳۳۰,۰۰۰,۷۰۰", s.Text("lbl_TotalCardPrice"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ARecipientThatCannotBeSavedLeavesTheOrderInTheBasket(int lang)
    {
        var c = Catalogue(lang);
        var s = Checkout(c, 1000);
        var gid = s.Text("lbl_OrderNo");
        // The telephone is long enough that the recipient cannot be saved. The checkout must stay
        // put and leave every row at status 0.
        var rec = new[] { ("txb_BName", "Ali"), ("Txb_BTel", "021 4455 6677 or 0912 345 6789, after five in the afternoon"), ("Txb_BeMail", "a@example.com"), ("Txb_BAddr", "Street 1") };
        if (lang == 0) { s.Click(null, rec.Append(("pay", "Rb_After")).ToArray()); s.Click("ImgBtn_PayAfter", rec); }
        else s.Click("ImgBtn_FishPaid", rec.Append(("txb_FishNo", "77" + c.T)).ToArray());
        Assert.Equal($"/{c.L}/checkout", s.Url.AbsolutePath);
        Assert.Equal("0", Site.Sql("SELECT MAX(Status) FROM TCard WHERE OrderGID = @g", ("@g", gid)));
    }

    [Fact]
    public void APrintedProductShowsAnOldPriceOverTwoBillionRials()
    {
        var c = Catalogue(1);
        // 2,500,000,000 is above Int32.MaxValue. OldPrice is stored as text.
        Site.Sql("UPDATE TProduct SET PPrice = 2500000000, OldPrice = '3000000000' WHERE ProductID = @p", ("@p", c.P[0]));
        var s = new Site();
        s.Get($"/fa/ProductPrint.aspx?ProdCode={c.P[0]}");
        Assert.Contains("<strike class=OldPrice>۳,۰۰۰,۰۰۰,۰۰۰ ریال</strike>", s.Html);
        Assert.Contains("۲,۵۰۰,۰۰۰,۰۰۰ ریال", s.Html);
    }

    [Fact]
    public void ASelectedProductsPictureIsTitledWithItsWholeName()
    {
        // The apostrophe would end the single-quoted title attribute unless it is encoded.
        var name = "Ann's lamp " + Guid.NewGuid().ToString("N")[..8];
        var p = Id("INSERT INTO TProduct (ShopID, Lang, Name, PPrice, SmallPic, ShowSelected) VALUES (1, 1, @n, 1000, 'p.jpg', 1)", ("@n", name));
        var s = new Site();
        s.Get("/fa/home");
        Assert.Equal(name, System.Net.WebUtility.HtmlDecode(Regex.Match(s.Html, $"/fa/pdetails/{p}'><img [^>]*title='([^']*)'").Groups[1].Value));
    }
}
