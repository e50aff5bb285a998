/*
 * End-to-end tests of the supply pages: the section home, category lists with their filters and
 * paging, keyword search, offer detail, large image, the review notice, focus ads and keyword
 * suggestions. Each test seeds rows through Site, using names from Site.Unique so that its own
 * offers and categories can be told apart from other rows in the shared database. It then loads
 * rewritten .html addresses with a Browser and asserts on exact HTML fragments. Class1, Offer and
 * Seg build the rows and address segments the assertions expect, and PostBack is used wherever
 * changing a drop-down must redirect.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;
using Xunit;

namespace Web.Tests
{
    public class SupplyTests
    {
        /// <summary>
        /// Returns the new category id, which serves as the first number in sl- addresses.
        /// </summary>
        static int Class1(string title) => Site.Id("INSERT INTO BusinessClass1 (Title) VALUES (@p0)", title);

        /// <summary>
        /// Offers get the fixed units 吨 and the text brief, and category ids default to 0. A price
        /// of 0 is what the detail page shows with its no-price text.
        /// </summary>
        static int Offer(int user, string title, int bc1 = 0, int bc2 = 0, string keyWord = "", int price = 0) =>
            Site.Id("INSERT INTO CorpProduct (UserInfo_ID, Title, BusinessClass1_ID, BusinessClass2_ID, KeyWord, MemberPrice, Units, SimpleDescription) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, '吨', 'brief')",
                user, title, bc1, bc2, keyWord, price);

        /// <summary>The Title segment of an ss- address, as the code builds it.</summary>
        static string Seg(string keyWord) => HttpUtility.UrlEncode(keyWord, Encoding.UTF8).Replace("%", "$");

        [Fact]
        public void SectionHomeShowsCategoryBlocksAndColumns()
        {
            // The news title carries & and quotes, so the column block must show it HTML-encoded.
            string cat = Site.Unique("Steel"), sub = Site.Unique("Pipe"), news = Site.Unique("Smith & Sons \"Best\" ");
            // The Url column of a category row becomes the middle of its sl- link: '77' gives
            // sl-77-1.html, and '0-78' below gives sl-0-78-1.html.
            int class3 = Site.Id("INSERT INTO WebBusinessClass3 (WebBusinessClass2_ID, Title, Url) VALUES (1, @p0, '77')", cat);
            Site.Sql("INSERT INTO WebBusinessClass4 (WebBusinessClass3_ID, Title, Url) VALUES (@p0, @p1, '0-78')", class3, sub);
            Site.Sql("INSERT INTO WebColumnsInfo (WebColumnsClass2_ID, Title, Url) VALUES (8, @p0, '/n.html')", news);
            var b = new Browser();
            // The section page and the included block page must both render the same category and
            // column blocks.
            foreach (var path in new[] { "/Supplys.aspx", "/Include/Supply/SupplyAll.aspx" })
            {
                var body = b.Get(path).Body;
                Assert.Contains("<span><a href=\"sl-77-1.html\">" + cat + "</a></span>", body);
                Assert.Contains("<a href=\"sl-0-78-1.html\">" + sub + "</a>", body);
                Assert.Contains("<a href=\"/n.html\" target=\"_blank\">" + HttpUtility.HtmlEncode(news) + "</a>", body);
            }
            // Supply.html is the snapshot when there is one, else the same live blocks
            var home = b.Get("/Supply.html");
            Assert.Equal(200, home.Status);
            Assert.Contains("<h2>供应信息</h2>", home.Body);
        }

        [Fact]
        public void CategoryListFiltersPagesAndRefusesUnknownCategory()
        {
            string catA = Site.Unique("CatA"), subA = Site.Unique("SubA");
            int a = Class1(catA), b = Class1(Site.Unique("CatB"));
            int a2 = Site.Id("INSERT INTO BusinessClass2 (BusinessClass1_ID, Title) VALUES (@p0, @p1)", a, subA);
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", Site.Unique("Prov"));
            // Only the gold member, at level 5, gets the province and a company name containing &,
            // which the list must show encoded.
            int plain = Site.Member(Site.Unique("fp"), level: 1), gold = Site.Member(Site.Unique("fg"), level: 5, corpname: "Gold & Sons");
            Site.Sql("UPDATE CorpInfo SET RegionProvince_ID=@p0 WHERE UserInfo_ID=@p1", prov, gold);
            string mine = Site.Unique("OfferA"), golden = Site.Unique("Golden"), prefix = Site.Unique("Paged"), other = Site.Unique("OfferB");
            int id = Offer(plain, mine, a, a2);
            // Ten more offers bring category a to 12 with mine and golden, enough for a second
            // page; other sits in category b and must not appear.
            for (int i = 1; i <= 10; i++) Offer(plain, prefix + "-" + i.ToString("00"), a);
            Offer(gold, golden, a);
            Offer(plain, other, b);
            var br = new Browser();
            var list = br.Get("/sl-" + a + "-1.html");
            Assert.Contains(golden, list.Body);
            Assert.Contains("Gold &amp; Sons", list.Body);
            Assert.DoesNotContain(other, list.Body);
            Assert.DoesNotContain(prefix + "-01", list.Body);
            // 12 = mine + ten Paged offers + golden, with the category b offer left out.
            Assert.Contains("共 12 条", list.Body);
            Assert.Contains("<a href=\"Sl-0-" + a2 + "-1.html\">" + subA + "</a>", list.Body);
            // Page links use the long form, with a zero for each unused filter before the page
            // number.
            Assert.Contains("<a href=\"/sl-" + a + "-0-0-0-0-0-2.html\">2</a>", list.Body);
            var second = br.Get("/sl-" + a + "-0-0-0-0-0-2.html").Body;
            // The second page is expected to hold Paged-01 and mine, the two oldest rows, but not
            // Paged-02.
            Assert.Contains(prefix + "-01", second);
            Assert.Contains(mine, second);
            Assert.DoesNotContain(prefix + "-02", second);
            // level 2, reached by the sub-category link (capital Sl-)
            var body = br.Get("/Sl-0-" + a2 + "-1.html").Body;
            Assert.Contains("<title>" + subA + "_" + catA + "_供应信息</title>", body);
            // The first row's link id ends in _0 and points at /sd-user-offer.html, the detail
            // address.
            Assert.Contains("<a id=\"B11_Rep1_ctl00_url1_0\" href=\"/sd-" + plain + "-" + id + ".html\">" + mine + "</a>", body);
            Assert.Contains("共 1 条", body);
            // province and member level
            body = br.Get("/sl-" + a + "-0-0-" + prov + "-1.html").Body;
            Assert.Contains(golden, body);
            Assert.DoesNotContain(mine, body);
            Assert.Contains("共 1 条", body);
            // Member level is the sixth number; at 5 the gold offer stays and the plain member's
            // Paged offers drop out.
            body = br.Get("/sl-" + a + "-0-0-0-0-5-1.html").Body;
            Assert.Contains(golden, body);
            Assert.DoesNotContain(prefix + "-10", body);
            Assert.Contains("vip_ico_Gold.gif", body);
            // choosing a level in the list posts back and moves to its address
            var res = br.PostBack("/sl-" + a + "-1.html", list, new Dictionary<string, string> {
                ["__EVENTTARGET"] = "B11$ddlMemberTypeStatus", ["B11$ddlMemberTypeStatus"] = "1" });
            // Picking level 1 redirects to the long form with 1 in the level place and page 1.
            Assert.Equal("/sl-" + a + "-0-0-0-0-1-1.html", res.Location);
            // a category that does not exist: the page's own alert and return to the section home
            Assert.StartsWith("<script type=\"text/javascript\">alert(\"参数不正确，返回首页\");location.href=\"Supply.html\";</script>", br.Get("/sl-0-999999-1.html").Body);
        }
        [Fact]
        public void KeywordSearchFindsOffersAndCountsTheSearch()
        {
            // The keyword has Chinese text before its unique part, so its address segment holds
            // several escaped UTF-8 bytes.
            string kw = "钢管" + Site.Unique("k");
            int kwId = Site.Id("INSERT INTO ProductKeyWords (KeyWords) VALUES (@p0)", kw);
            // A second keyword that contains the first shows up as a related-keyword link on the
            // results.
            Site.Sql("INSERT INTO ProductKeyWords (KeyWords) VALUES (@p0)", kw + "厂");
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", Site.Unique("Prov"));
            int user = Site.Member(Site.Unique("ss")), far = Site.Member(Site.Unique("sf"));
            Site.Sql("UPDATE CorpInfo SET RegionProvince_ID=@p0 WHERE UserInfo_ID=@p1", prov, user);
            string byTitle = Site.Unique("Title") + kw, byKeyWord = Site.Unique("ByKw"), unrelated = Site.Unique("Other");
            Offer(user, byTitle);
            // The far member's offer matches only through its KeyWord list, the first one through
            // its title, and unrelated through neither.
            Offer(far, byKeyWord, keyWord: "x," + kw);
            Offer(user, unrelated);
            var b = new Browser();
            // Seg URL-encodes as UTF-8 and swaps each % for $, e.g. "b&c" becomes "b%26c" and then
            // "b$26c".
            var body = b.Get("/SS-1-" + Seg(kw) + ".html").Body;
            Assert.Contains(byTitle, body);
            Assert.Contains(byKeyWord, body);
            Assert.DoesNotContain(unrelated, body);
            Assert.Contains("共 2 条", body);
            Assert.Contains("<a href=\"SS-0-0-0-1-" + Seg(kw + "厂") + ".html\">" + kw + "厂</a>", body);
            // Each search adds one to the keyword's SearchCount, so the fresh row reads 1 after
            // one search and 2 after the filtered search below.
            Assert.Equal(1, Site.Sql("SELECT SearchCount FROM ProductKeyWords WHERE id=@p0", kwId));
            // the province filter narrows the same search, and the count follows it
            body = b.Get("/ss-" + prov + "-1-" + Seg(kw) + ".html").Body;
            Assert.Contains(byTitle, body);
            // The far member has no province, so its KeyWord match drops out and only the title
            // match stays.
            Assert.DoesNotContain(byKeyWord, body);
            Assert.Contains("共 1 条", body);
            Assert.Equal(2, Site.Sql("SELECT SearchCount FROM ProductKeyWords WHERE id=@p0", kwId));
            // picking the province keeps a keyword that begins with digits and a dash whole
            string dashed = "3-way" + kw;
            Site.Sql("INSERT INTO ProductKeyWords (KeyWords) VALUES (@p0)", dashed);
            Offer(user, "Valve " + dashed);
            var page = b.Get("/ss-0-0-0-1-" + Seg(dashed) + ".html");
            // City and level are posted empty so that only the province changes, and the
            // redirect's Location is then loaded.
            body = b.Get(b.PostBack("/ss-0-0-0-1-" + Seg(dashed) + ".html", page, new Dictionary<string, string> {
                ["__EVENTTARGET"] = "B11$ddlRegionProvince", ["B11$ddlRegionProvince"] = prov.ToString(), ["B11$ddlRegionCity"] = "", ["B11$ddlMemberTypeStatus"] = "" }).Location).Body;
            // Only the valve offer contains the dashed keyword, and its member is in prov, so
            // there is one result.
            Assert.Contains("Valve " + dashed, body);
            Assert.Contains("共 1 条", body);
            // A keyword that no offer matches shows a zero count and no DivProductStyle product
            // block.
            body = b.Get("/SS-1-" + Seg(Site.Unique("nokw")) + ".html").Body;
            Assert.Contains("共 0 条", body);
            Assert.DoesNotContain("DivProductStyle", body);
        }

        [Fact]
        public void DetailShowsOfferPriceSellerAndMoreOffers()
        {
            string corp = Site.Unique("Seller Co");
            // Level 3 makes the seller a paying member, which points the company and more-products
            // links at CorpInfo.Url; its & must come out as &amp; inside href.
            int user = Site.Member(Site.Unique("sd"), level: 3, corpname: corp);
            Site.Sql("UPDATE CorpInfo SET Url='http://www.seller.example/?a=1&b=2' WHERE UserInfo_ID=@p0", user);
            int cat = Class1(Site.Unique("CatD"));
            string title = Site.Unique("Valve"), more = Site.Unique("More");
            // Price 120 with the fixed units gives the price line, and the first of the
            // comma-separated keywords becomes a search link.
            int id = Offer(user, title, cat, keyWord: "阀门,valve", price: 120);
            int other = Offer(user, more);
            var b = new Browser();
            var body = b.Get("/sd-" + user + "-" + id + ".html").Body;
            Assert.Contains("<h1>" + title + "</h1>", body);
            Assert.Contains("价格：120元/吨", body);
            Assert.Contains(corp + "</a></h2>", body);
            Assert.Contains("电话：010-1234", body);
            Assert.Contains("<a href=\"SS-0-0-0-1-" + Seg("阀门") + ".html\">阀门</a>", body);
            Assert.Contains("<a href=\"sl-" + cat + "-1.html\">", body);
            // The seller's other offer is listed among more offers, and the offer being shown is
            // not linked to itself.
            Assert.Contains("<a href=\"/sd-" + user + "-" + other + ".html\">", body);
            Assert.DoesNotContain("<a href=\"/sd-" + user + "-" + id + ".html\">", body);
            // a paying member's company site is where "more products" leads
            Assert.Contains("企业网站：<a href=\"http://www.seller.example/?a=1&amp;b=2\" target=\"_blank\">", body);
            Assert.Contains("target=\"_blank\" href=\"http://www.seller.example/?a=1&amp;b=2\">更多产品</a>", body);
            // no price: to be agreed
            Assert.Contains("价格：面议", b.Get("/sd-" + user + "-" + other + ".html").Body);
        }

        [Fact]
        public void LargeImageOfAnOffer()
        {
            string corp = Site.Unique("Img Co");
            int user = Site.Member(Site.Unique("sdi"), corpname: corp);
            string title = Site.Unique("Pump");
            int id = Offer(user, title);
            int img = Site.Id("INSERT INTO CorpProductImages (CorpProduct_ID, UserInfo_ID, Images) VALUES (@p0, @p1, 'pump.jpg')", id, user);
            var b = new Browser();
            var detail = b.Get("/sd-" + user + "-" + id + ".html").Body;
            // The detail page links the thumbnail to /sdi-user-offer-image.html and shows it with
            // a 1_ prefix, while the large-image page uses 0_.
            Assert.Contains("href=\"/sdi-" + user + "-" + id + "-" + img + ".html\" ><img src=\"/File/CorpProductImages/1_pump.jpg\"", detail);
            var body = b.Get("/sdi-" + user + "-" + id + "-" + img + ".html").Body;
            Assert.Contains("<img src=\"/File/CorpProductImages/0_pump.jpg\"", body);
            Assert.Contains("<h1>" + title + "</h1>", body);
            Assert.Contains(corp, body);
        }

        [Fact]
        public void DetailAndLargeImageShowSellerTextAsWritten()
        {
            string name = Site.Unique("smith&sons");
            // The user name holds &, and the company, contact, address, phone and image path hold
            // quotes, <, > and &; the pages are expected to show each of them HTML-encoded.
            int user = Site.Member(name, level: 3, corpname: "Smith & Sons \"Best\" <Co>");
            Site.Sql("UPDATE CorpInfo SET RealName='Li \"Wei\"', Address='Room 3 & 4', Telephone='010-1234 <ext 5>' WHERE UserInfo_ID=@p0", user);
            // This offer has its own image path and no CorpProductImages row; sdi with an empty
            // image id (-.html) shows that image.
            int id = Site.Id("INSERT INTO CorpProduct (UserInfo_ID, Title, Units, Cp_CorpProductImagesUrl) VALUES (@p0, 'Pipe', '根', '/File/CorpProduct/12\" pipe.jpg')", user);
            var b = new Browser();
            var body = b.Get("/sd-" + user + "-" + id + ".html").Body;
            Assert.Contains("<img src=\"/File/CorpProduct/1_12&quot; pipe.jpg\"", body);
            Assert.Contains("联系人：Li &quot;Wei&quot;", body);
            Assert.Contains("电话：010-1234 &lt;ext 5&gt;", body);
            Assert.Contains("地区：Room 3 &amp; 4", body);
            Assert.Contains("<img src=\"/File/CorpProduct/0_12&quot; pipe.jpg\"", b.Get("/sdi-" + user + "-" + id + "-.html").Body);
            // a plain member's shop links carry the user name as written
            Site.Sql("UPDATE UserInfo SET MemberTypeStatus=1 WHERE id=@p0", user);
            // At level 1 the shop address is built from the user name, with & encoded inside the
            // href.
            string shop = "http://" + name.Replace("&", "&amp;") + ".shop.example";
            body = b.Get("/sd-" + user + "-" + id + ".html").Body;
            Assert.Contains("<a href=\"" + shop + "\" target=\"_blank\">Smith &amp; Sons &quot;Best&quot; &lt;Co&gt;</a>", body);
            Assert.Contains("href=\"" + shop + "\">更多产品</a>", body);
            Assert.Contains("<a href=\"" + shop + "\" target=\"_blank\" >进入商铺网站</a>", b.Get("/sdi-" + user + "-" + id + "-.html").Body);
        }

        [Fact]
        public void MemberUnderReviewGetsTheReviewNotice()
        {
            // InfoCheckStatus 1 puts the member under review, so both the detail and large-image
            // pages show the notice and hide the offer.
            int user = Site.Member(Site.Unique("rv"), infoCheckStatus: 1);
            string title = Site.Unique("Hidden");
            int id = Offer(user, title);
            var b = new Browser();
            foreach (var path in new[] { "/sd-" + user + "-" + id + ".html", "/sdi-" + user + "-" + id + "-.html" })
            {
                var body = b.Get(path).Body;
                Assert.Contains("此页面信息正在审核中", body);
                Assert.DoesNotContain(title, body);
            }
        }

        [Fact]
        public void FocusAdsWriteTheirPictureScriptWhateverTheirCount()
        {
            // Clears every AdsColumnsInfo row of class 4 first, so the page renders exactly the
            // two rows below.
            Site.Sql("DELETE FROM AdsColumnsInfo WHERE AdsColumnsClass2_ID=4");
            string title = Site.Unique("Smith & Sons \"Best\" <Co>");
            Site.Sql("INSERT INTO AdsColumnsInfo (AdsColumnsClass2_ID, Title, Url, OrderNum) VALUES (4, 'no picture', 'a.html', 1)");
            Site.Sql("INSERT INTO AdsColumnsInfo (AdsColumnsClass2_ID, Title, Url, FileName, OrderNum) VALUES (4, @p0, 'b.html', 'b.jpg', 2)", title);
            string body = new Browser().Get("/Supplys.aspx").Body;
            // The pictured ad's title is expected HTML-encoded. In the script below, the
            // pictureless first ad writes no line and the pictured second ad keeps index 1.
            Assert.Contains("<a href=\"b.html\" target=\"_blank\">" + HttpUtility.HtmlEncode(title) + "</a>", body);
            // two ads, the first without a picture: the picture script is still opened and closed
            Assert.Contains("<script language=javascript type=text/javascript>\npicarry[1] = \"/File/AdsColumnsInfo/b.jpg\";\nlnkarry[1] = \"b.html\";\n</script>", body);
        }

        [Fact]
        public void KeywordSuggestionsAreXml()
        {
            string stem = "sg" + Site.Unique("w");
            // Three keywords with search counts 1, 5 and 9; the third has the stem only after an
            // x.
            Site.Sql("INSERT INTO ProductKeyWords (KeyWords, SearchCount) VALUES (@p0, 1), (@p1, 5), (@p2, 9)", stem + "a", stem + "b&c", "x" + stem);
            Offer(Site.Member(Site.Unique("sgm")), "Pipes " + stem + "b&c");
            // The query is sent in upper case, so the match must ignore case.
            var res = new Browser().Get("/Include/GetProductKeyWord.aspx?KeyWord=" + HttpUtility.UrlEncode(stem.ToUpper()));
            Assert.StartsWith("text/xml", res.ContentType);
            var words = XDocument.Parse(res.Body).Root.Elements("word").Select(w => w.Value).ToList();
            // Only words that start with the stem come back, ordered by SearchCount descending:
            // b&c (5) before a (1), while the x word (9) is left out. Parsing succeeds only if &
            // is escaped in the XML.
            Assert.Equal(new[] { stem + "b&c", stem + "a" }, words);
            // each word carries the number of offers its search finds
            Assert.Equal(new[] { "1", "0" }, XDocument.Parse(res.Body).Root.Elements("word").Select(w => (string)w.Attribute("record")));
            // The record values 1 and 0 come from the one offer titled with the stem plus b&c. An
            // empty keyword gives an empty body rather than XML.
            Assert.Equal("", new Browser().Get("/Include/GetProductKeyWord.aspx?KeyWord=").Body);
        }
    }
}
