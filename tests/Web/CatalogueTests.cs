using System.Text.RegularExpressions;

namespace Tests.Web;

/// <summary>Admin catalogue (issue 5); each change is also checked where the front end reads it.</summary>
public class CatalogueTests
{
    /// <summary>
    /// Message texts the screens write into lbl_msg. They are compared exactly, so any change to
    /// the wording in the app fails these tests.
    /// </summary>
    const string Added = "ثبت با موفقیت انجام شد", Saved = "تغییرات با موفقیت انجام گردید", NoneChosen = "موردی انتخاب نشده است";
    /// <summary>
    /// The picture uploaded wherever a test expects the upload to be accepted. Txt below is the
    /// counterpart that must be refused.
    /// </summary>
    static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAACCAIAAADwyuo0AAAAEElEQVR4nGM4wcUFRwzIHABfagbhiIfHegAAAABJRU5ErkJggg==");

    static readonly byte[] Txt = "plain notes"u8.ToArray();
    /// <summary>
    /// Matches on the end of the file name because the server may prefix the name it saves. The
    /// unique token in each test's file names keeps other tests' files from matching.
    /// </summary>
    static bool Stored(string folder, string end) => Directory.GetFiles(Path.Combine(Site.Root, "web", folder), "*" + end).Length > 0;

    /// <summary>
    /// Eight hex characters of a fresh GUID. Every name built from it is unique per run, so tests
    /// can share one database and still find their own rows by name.
    /// </summary>
    static string T() => Guid.NewGuid().ToString("N")[..8];
    static string Id(string insert, params (string, object)[] a) => Site.Sql(insert + "; SELECT LAST_INSERT_ID()", a);
    /// <summary>
    /// Type 108 is the default for product groups. ScreensSayWhatIsMissingOrWrong passes 100 to get
    /// a group the Excel export refuses.
    /// </summary>
    static string Group(string t, int type = 108) =>
        Id("INSERT INTO TMenu (ShopID, Lang, Type, Text, Status, Permission) VALUES (1, 1, @y, @n, 1, ',-100,')", ("@y", type), ("@n", "grp" + t));
    static string Product(string g, string t, int price = 1000) =>
        Id("INSERT INTO TProduct (ShopID, Lang, ProductGuID, Name, PPrice, CurrentCount, SmallPic) VALUES (1, 1, @g, @n, @p, 5, 'nopic.png')", ("@g", g), ("@n", "p" + t), ("@p", price));
    /// <summary>
    /// Special holds the property's name. In these tests, type 1 is a list of values and type 2
    /// takes typed text.
    /// </summary>
    static string Prop(string g, string name, int type) =>
        Id("INSERT INTO TProperties (ShopID, Lang, GroupID, Special, Type) VALUES (1, 1, @g, @n, @y)", ("@g", g), ("@n", name), ("@y", type));
    /// <summary>
    /// Postback target of the first control whose id ends in "$" + id. With several grid rows this
    /// is always the first row's link.
    /// </summary>
    static string Link(Site s, string id) => Regex.Match(s.Html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value;
    /// <summary>
    /// The tree checkbox just before the node's text. The text goes into the pattern unescaped,
    /// which is harmless here because the names are letters and hex.
    /// </summary>
    static string Node(Site s, string text) => Regex.Match(s.Html, "<input name=\"([^\"]*)\" type=\"checkbox\" /><[sa][^>]*>" + text + "<").Groups[1].Value;
    static string Msg(Site s) => s.Text("lbl_msg");

    [Fact]
    public void AdminAddsEditsAndFindsAProductWithBrandTaxImageAndProperty()
    {
        // The property on the group is what gives the product form its txb_0_Special field, filled
        // with "XL" below.
        var t = T(); var g = Group(t); Prop(g, "size", 4);
        var b = Id("INSERT INTO TBrands (ShopID, Lang, Name, Status) VALUES (1, 1, @n, 1)", ("@n", "br" + t));
        // Type 201 rows are tax rates, and Status holds the percentage, as the Tax screen test
        // shows: entering 9 stores Status 9.
        var tax = Id("INSERT INTO TCatg (ShopID, Lang, Type, CategoryName, Status) VALUES (1, 1, 201, @n, 9)", ("@n", "vat" + t));
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=prodmanager&Sel=" + g);
        Assert.Equal("grp" + t, s.Text("lbl_ProdGName"));
        s.Click("ImgBtn_NewProdHere");
        s.Upload("Btn_Insert", "FileUpload1", "p.png", Png, ("txb_PName", "p" + t), ("txb_PSmallDesc", "small"), ("txb_PPPrice", "1500"),
            ("txb_Qty", "7"), ("drp_TAX", tax), ("Drp_Brands", b), ("txb_0_Special", "XL"));
        Assert.Equal("محصول جدید با موفقیت ثبت شد", Msg(s));
        Assert.Contains("p" + t, s.Html);
        var pid = Site.Sql("SELECT ProductID FROM TProduct WHERE Name = @n", ("@n", "p" + t));
        var pic = Site.Sql("SELECT SmallPic FROM TProduct WHERE ProductID = " + pid);
        // An accepted product picture is saved twice, under its own name and with a "PLP_" prefix.
        Assert.True(File.Exists(Path.Combine(Site.Root, "web", "smallpic", pic)) && File.Exists(Path.Combine(Site.Root, "web", "smallpic", "PLP_" + pic)));
        // The new group holds only this product, so the first edit link is its own.
        s.PostBack(Link(s, "lb_Edit"), null);
        Assert.Contains($"value=\"p{t}\"", s.Html);
        s.Click("Btn_Insert", ("txb_PPPrice", "2500"));
        Assert.Equal(Saved, Msg(s));
        s.Click("ImageBtn_Search", ("Txb_Search", "p" + t));
        Assert.Equal("جستجو", s.Text("lbl_ProdGName"));
        Assert.Contains(">2500<", s.Html);

        var f = new Site();
        f.Get("/fa/pdetails/" + pid);
        Assert.Equal("p" + t, f.Text("lbl_PName"));
        // The front end shows prices in Persian digits with thousands separators, so 2500 appears
        // as ۲,۵۰۰.
        Assert.Contains("۲,۵۰۰", f.Text("lbl_Price"));
        Assert.Contains("XL", f.Html);
        f.Click("Btn_AddToCart", ("txb_Qty", "1"));
        // The cart row copies the 9 percent from the rate chosen on the form. Matching on the
        // product's current name picks this product's row.
        Assert.Equal("9", Site.Sql("SELECT PTax FROM TCard WHERE ProductID = @p AND ProductName = (SELECT Name FROM TProduct WHERE ProductID = @p)", ("@p", pid)));
        f.Get($"/fa/viewprod/br-{b}");
        Assert.Contains("p" + t, f.Html);
    }

    [Fact]
    public void AdminOrdersMovesAndDeletesAProductAndItsPictures()
    {
        var t = T(); var g = Group(t); var g2 = Group(t + "b"); var pid = Product(g, t);
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=prodmanager&Sel=" + g);
        // Only one row is listed, so the single txb_Priority field belongs to this product.
        s.Click("ImageBtn_UpdateRow", ("txb_Priority", "5"));
        Assert.Equal("5", Site.Sql("SELECT Priority FROM TProduct WHERE ProductID = " + pid));
        s.PostBack(Link(s, "lb_Gall"), null);
        Assert.StartsWith("p" + t, s.Text("lbl_GallProdName"));
        s.Click("Btn_InsertGallery");
        Assert.Equal("لطفا ابتدا عكس جدید را انتخاب نمائید", Msg(s));
        s.Upload("Btn_InsertGallery", "FileUpload4", "g" + t + ".txt", Txt);   // a gallery holds pictures
        Assert.False(Stored("smallpic", "g" + t + ".txt"));
        s.Upload("Btn_InsertGallery", "FileUpload4", "g.png", Png, ("txb_GallDesc", "side view"));
        Assert.Contains("side view", s.Html);
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Answer(Site.Sql("SELECT SmallPic FROM TProdGall WHERE ProductID = " + pid)));
        Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM TProdGall WHERE ProductID = " + pid));
        s.PostBack(Link(s, "lb_DelPic"), null);
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TProdGall WHERE ProductID = " + pid));

        // Reloads the product list, since the gallery view replaced it.
        s.Get("/Dalnetra/Default.aspx?current=prodmanager&Sel=" + g);
        s.PostBack(Link(s, "lb_Group"), null);
        s.Click("Btn_UpdateGiD", ("Drp_Parent", g2));
        Assert.Equal("تغییر گروه با موفقیت انجام گردید", Msg(s));
        s.Get("/Dalnetra/Default.aspx?current=prodmanager&Sel=" + g2);
        Assert.Contains("p" + t, s.Html);
        s.PostBack(Link(s, "lb_Del"), null);
        Assert.Equal("حذف با موفقیت انجام شد", Msg(s));
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TProduct WHERE ProductID = " + pid));
    }

    [Fact]
    public void AdminDefinesAPropertyOfAGroupAndItsValues()
    {
        var t = T(); var g = Group(t);
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=Property");
        // Posts the group's tree checkbox as checked along with the click.
        s.PostBack(Link(s, "btn_NewProperty"), null, (Node(s, "grp" + t), "on"));
        s.Click("btn_submit0", ("txbSpeciality", "color" + t), ("drp_type", "1"));
        Assert.Contains("با موفقیت به گروهای grp" + t, Msg(s));
        Assert.Contains("btn_AddAnswers", s.Html);   // type 1: the default-values view, for the new property
        s.Click("btn_AddAnswers");
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Status);
        s.PostBack(Link(s, "btn_SelectProperty"), null);
        Assert.Contains("color" + t, s.Html);
        s.PostBack(Link(s, "lb_Values"), null);
        s.Click("btn_add", ("txb_subSpecial", "red" + t));
        Assert.Equal("اطلاعات ثبت شد", Msg(s));
        s.Get("/Dalnetra/Default.aspx?current=prodmanager&Sel=" + g);   // the product form offers it
        s.Click("ImgBtn_NewProdHere");
        Assert.Contains(">red" + t + "<", s.Html);
    }

    [Fact]
    public void AdminSetsThePropertyValuesOfOneProduct()
    {
        var t = T(); var g = Group(t); var pid = Product(g, t);
        var c = Prop(g, "color", 1); Prop(g, "note", 2);
        var red = Id("INSERT INTO TPropertyValues (PropertyID, Value) VALUES (@c, 'red'), (@c, 'blue')", ("@c", c));   // the first row's id
        var s = new Site().Admin();
        s.Get($"/Dalnetra/Default.aspx?current=addProperty&g={g}&p={pid}");
        // Fields are numbered by the group's properties in order: 0 is color, which takes a value
        // id, and 1 is note, which takes text.
        s.Click("btn_Submit", ("0_Special", (int.Parse(red) + 1).ToString()), ("1_Special", "hand made"));
        Assert.Equal("اطلاعات ثبت شد", Msg(s));
        var f = new Site();
        f.Get("/fa/pdetails/" + pid);
        Assert.Contains("blue", f.Html);
        Assert.Contains("hand made", f.Html);
        var g2 = Group(t + "e"); Prop(g2, "size", 1); Prop(g2, "note", 2);   // a list with no values yet
        s.Get($"/Dalnetra/Default.aspx?current=addProperty&g={g2}&p={pid}");
        s.Click("btn_Submit", ("1_Special", "hand made"));
        Assert.NotEqual("اطلاعات ثبت شد", Msg(s));
    }

    [Fact]
    public void AdminAddsABrandWithLogoAndRenamesIt()
    {
        var t = T();
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=Brands");
        s.PostBack(Link(s, "LinkButton1"), null);
        s.Upload("Btn_Insert", "FileUpload1", "logo.png", Png, ("txb_Name", "br" + t), ("Ch_Status", "on"));
        Assert.Equal("ثبت جدید با موفقیت انجام گردید", Msg(s));
        Assert.Contains("br" + t, s.Html);
        var id = Site.Sql("SELECT id FROM TBrands WHERE Name = @n", ("@n", "br" + t));
        Assert.Equal(System.Net.HttpStatusCode.OK, s.Answer(Site.Sql("SELECT SmallPic FROM TBrands WHERE id = " + id)));
        s.PostBack(Link(s, "LinkButton1"), null);
        s.Upload("Btn_Insert", "FileUpload1", "logo.txt", Txt, ("txb_Name", "brt" + t));   // a logo is a picture
        Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM TBrands WHERE Name = @n", ("@n", "brt" + t)));
        s.Get("/Dalnetra/Default.aspx?current=Brands&adhgsfdid=" + id);
        // A refused logo leaves the stored name alone, and that name still ends with the earlier
        // "logo.png".
        s.Upload("Btn_Update", "FileUpload2", "logo.txt", Txt);
        Assert.EndsWith("logo.png", Site.Sql("SELECT SmallPic FROM TBrands WHERE id = " + id));
        s.Get("/Dalnetra/Default.aspx?current=Brands&adhgsfdid=" + id);
        s.Click("Btn_Update", ("txb_EName", "br2" + t));
        Assert.Equal("تغییرات با موفقیت انجام شد", Msg(s));
        Assert.Contains("br2" + t, s.Html);
        var f = new Site();
        f.Get("/fa/brands");
        Assert.Contains("br2" + t, f.Html);
    }

    [Fact]
    public void AdminAddsATaxRateThatTheProductFormOffers()
    {
        var t = T();
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=Tax");
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "vat" + t), ("Txb_Percentage", "9"));
        Assert.Equal(Added, Msg(s));
        Assert.Contains("vat" + t, s.Html);
        Assert.Equal("9", Site.Sql("SELECT Status FROM TCatg WHERE Type = 201 AND CategoryName = @n", ("@n", "vat" + t)));
        // Picks our rate's own row, since other tests add rates to the same list.
        var row = Regex.Matches(s.Html, "<tr.*?</tr>", RegexOptions.Singleline).First(m => m.Value.Contains("vat" + t)).Value;
        s.PostBack(Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lb_Edit)&#39;").Groups[1].Value, null);
        Assert.Equal("9", s.Fields()[s.Name("Txb_Percentage")]);
        // While a row is open for editing, the insert button saves into that row. The vat row is
        // renamed and keeps its 9.
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "tax" + t));
        Assert.Equal("9", Site.Sql("SELECT Status FROM TCatg WHERE Type = 201 AND CategoryName = @n", ("@n", "tax" + t)));
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "new" + t), ("Txb_Percentage", "5"));   // after the edit, a new rate
        // Ordered by Id, the renamed older row comes first: "9,5".
        Assert.Equal("9,5", Site.Sql("SELECT GROUP_CONCAT(Status ORDER BY Id) FROM TCatg WHERE Type = 201 AND CategoryName IN (@a, @b)", ("@a", "tax" + t), ("@b", "new" + t)));
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "x"), ("Txb_Percentage", ""));
        Assert.Equal("", Msg(s));   // refused: no message, not the edit's again
        s.Get("/Dalnetra/Default.aspx?current=prodmanager");
        s.Click("ImageBtn_New");
        Assert.Contains(">tax" + t + "<", s.Html);
    }

    [Fact]
    public void AdminAddsADeliveryMethodAndADestinationThatCheckoutOffers()
    {
        var t = T(); var pid = Product(Group(t), t);
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=DelivType");
        s.PostBack(Link(s, "LinkButton3"), null);
        s.Click("Btn_InsertCatg", ("Txb_CatgName", "post" + t));
        Assert.Equal(Added, Msg(s));
        s.PostBack(Link(s, "LinkButton1"), null);
        s.Click("Btn_InsertDeliType", ("Drp_Types", "post" + t), ("Txb_Addr", "city" + t), ("Txb_Price", "700"));
        Assert.Equal(Added, Msg(s));
        Assert.Contains("city" + t, s.Html);
        var f = new Site();
        f.Get("/fa/pdetails/" + pid);
        f.Click("Btn_AddToCart", ("txb_Qty", "1"));
        f.Get("/fa/checkout");
        f.Click(null, ("RB_delivType", "post" + t));
        Assert.Contains("city" + t, f.Html);
    }

    [Fact]
    public void AdminExportsAGroupToExcelAndImportsAChangedPrice()
    {
        // A price distinctive enough that its bytes occur only once in the exported file.
        var t = T(); var g = Group(t); var pid = Product(g, t, 1234567);
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=excelupdate");
        s.PostBack(Link(s, "LinkButton_Create_Items"), null, (Node(s, "grp" + t), "on"));
        Assert.Equal("فایل اکسل با موفقیت ساخته شد", Msg(s));
        var name = Regex.Match(s.Html, "files/(Xls_\\d+\\.xls)").Groups[1].Value;
        var xls = File.ReadAllBytes(Path.Combine(Site.Root, "web", "files", name));
        var (was, now) = (BitConverter.GetBytes(1234567d), BitConverter.GetBytes(7654321d));   // the price cell, as a user edits it
        // Finds the cell by the price's 8-byte double form instead of parsing the file. This
        // relies on the price being stored as such a double.
        var at = xls.AsSpan().IndexOf(was);
        Assert.True(at > 0);
        now.CopyTo(xls, at);
        s.PostBack(Link(s, "Lb_View_Upload"), null);
        s.Upload("Btn_Update", "FileUpload1", "prices" + t + ".txt", Txt);   // the import reads .xls only
        Assert.False(Stored("files", "prices" + t + ".txt"));
        s.Upload("Btn_Update", "FileUpload1", name, xls);
        // Exactly one row was updated, this product's.
        Assert.Contains("تعداد موفق : 1 مورد", Msg(s));
        Assert.Equal("7654321", Site.Sql("SELECT PPrice FROM TProduct WHERE ProductID = " + pid));
        var f = new Site();
        f.Get("/fa/pdetails/" + pid);
        Assert.Contains("۷,۶۵۴,۳۲۱", f.Text("lbl_Price"));
    }

    [Fact]
    public void ScreensSayWhatIsMissingOrWrong()
    {
        // The type 100 group is not a product group. Group g holds a product so the list screen
        // has rows.
        var t = T(); var page = Group(t, 100); var g = Group(t + "g"); Product(g, t);
        var s = new Site().Admin();
        s.Get("/Dalnetra/Default.aspx?current=excelupdate");
        s.PostBack(Link(s, "LinkButton_Create_Items"), null);
        Assert.Equal("هیچ گروهی انتخاب نشده است", Msg(s));
        s.PostBack(Link(s, "LinkButton_Create_Items"), null, (Node(s, "grp" + t), "on"));
        Assert.Equal("گروه انتخاب شده از نوع محصول نمی باشد", Msg(s));
        s.Get("/Dalnetra/Default.aspx?current=Property");
        s.PostBack(Link(s, "btn_NewProperty"), null);
        Assert.Equal("ابتدا گروه كالا را انتخاب نمائید", Msg(s));
        s.PostBack(Link(s, "btn_NewProperty"), null, (Node(s, "grp" + t), "on"));
        s.Click("btn_submit0", ("txbSpeciality", new string('w', 250)), ("drp_type", "2"));   // longer than a name holds
        Assert.Equal("هیچ ویژگی ثبت نگردید", Msg(s));
        // Nothing is checked on this list, so delete-all must refuse.
        s.Get("/Dalnetra/Default.aspx?current=prodmanager&Sel=" + g);
        s.Click("ImageBtn_DelAll");
        Assert.Equal(NoneChosen, Msg(s));
        s.Click("ImgBtn_NewProdHere");
        s.Upload("Btn_Insert", "FileUpload1", "p.png", Png, ("txb_PName", "x" + t), ("txb_NewImgW", ""));
        Assert.Equal("عرض عکس جهت تغییر سایز ، نا معتبر می باشد", Msg(s));
        s.Upload("Btn_Insert", "FileUpload1", "p" + t + ".txt", Txt, ("txb_PName", "x" + t), ("txb_NewImgW", "100"));   // a product picture is a picture
        Assert.False(Stored("smallpic", "p" + t + ".txt"));
        // Id 0 names no brand and is refused.
        s.Get("/Dalnetra/Default.aspx?current=Brands&adhgsfdid=0");
        Assert.Equal("Invalid Input", Msg(s));
        s.Get("/Dalnetra/Default.aspx?current=DelivType");
        s.Click("ImageBtn_DelAll");
        Assert.Equal(NoneChosen, Msg(s));
    }
}
