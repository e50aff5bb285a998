/*
 * Exercises a member's public mini-site in its Cn and En editions: rows are inserted with Site.Sql
 * and Site.Id, then a Browser reads the rendered pages. For each test, NewSite makes a fresh
 * member with both editions, and Section adds the captions that page titles and breadcrumbs draw
 * on, so tests share no rows. The assertions pin down how a site is found (by id, sub-domain or
 * bound domain) and that lists keep to one member and one edition. They also fix the order of
 * title parts, paging, and how titles and links are encoded in HTML and in script.
 */
using System.Collections.Generic;
using Xunit;

namespace Web.Tests
{
    public class MiniSiteTests
    {
        /// <summary>A member whose site has a Cn (0) and an En (1) edition, both open; its <title>s end in user+"中文" / user+" Title".</summary>
        static int NewSite(out string user, int defaultLanguage = 1)
        {
            user = Site.Unique("ms");
            int u = Site.Member(user);
            // Chooses which edition the bare site address opens: 1 (En) unless a test passes 0
            // (Cn).
            Site.Sql("UPDATE UserInfo SET DefaultUrlLanguageVersion=@p1 WHERE id=@p0", u, defaultLanguage);
            // This UPDATE must run before the INSERT below. It matches every CorpInfo row of the
            // member, so after the insert it would also overwrite the English row's title and
            // keywords. The row it changes is the one made by Site.Member, which serves as the Cn
            // edition.
            Site.Sql("UPDATE CorpInfo SET OptimizerTitle=@p1, OptimizerKeywords='关键词', SiteOpenStaturs=8 WHERE UserInfo_ID=@p0", u, user + "中文");
            // Adds the En edition as a second CorpInfo row with LanguageVersion 1. Its title is
            // the user plus " Title", and its keywords are keys.
            Site.Sql("INSERT INTO CorpInfo (UserInfo_ID, LanguageVersion, Corpname, OptimizerTitle, OptimizerKeywords, SiteOpenStaturs) VALUES (@p0, 1, 'Co', @p1, 'keys', 8)", u, user + " Title");
            return u;
        }

        /// <summary>A site section (caption of ValueNum in one language).</summary>
        static void Section(int u, int language, int valueNum, string title, string url = "")
        {
            // OrderNum reuses the ValueNum parameter, so sections sort by their number. Pages put
            // the caption of a given ValueNum into their title or breadcrumb; for example, 701
            // heads the job list and 504 ends a detail page's breadcrumb.
            Site.Sql("INSERT INTO CorpSiteSections (UserInfo_ID, LanguageVersion, ValueNum, Title, Url, OrderNum) VALUES (@p0, @p1, @p2, @p3, @p4, @p2)", u, language, valueNum, title, url);
        }

        [Fact]
        public void SiteOpensByIdSubDomainOrBoundDomain()
        {
            int u = NewSite(out string user);
            string domain = user + ".example";
            Site.Sql("INSERT INTO Domain (UserInfo_ID, DomainName) VALUES (@p0, @p1)", u, domain);
            var b = new Browser();
            // The default edition is En, so the home title is the English site title, then an
            // underscore, then the keywords.
            string home = "<title>" + user + " Title_keys</title>";
            Assert.Contains(home, b.Get("/Index.aspx?UserInfo_ID=" + u).Body);
            // The second argument sets the host. A sub-domain named after the user opens the site
            // without any id in the query.
            Assert.Contains(home, b.Get("/", user + ".sitehost.example").Body);
            Assert.Contains(home, b.Get("/", "www." + domain).Body);
            // An unknown host and an id 100000 above this member's both get the same bare
            // not-found text instead of a page.
            Assert.Equal("域名不存在！", b.Get("/", "nobody-" + domain).Body);
            Assert.Equal("域名不存在！", b.Get("/Index.aspx?UserInfo_ID=" + (u + 100000)).Body);

            // the member's own page (Chinese edition, other default page) and own HTML home
            Site.Sql("UPDATE UserInfo SET DefaultUrlLanguageVersion=0, DefaultUrl='InviteInfo.aspx' WHERE id=@p0", u);
            Section(u, 0, 701, "人才招聘");
            // With DefaultUrl set, the sub-domain opens InviteInfo.aspx in the Cn edition. Inner
            // pages build the title as section caption, keywords, site title, while the home page
            // puts the site title first.
            Assert.Contains("<title>人才招聘_关键词_" + user + "中文</title>", b.Get("/", user + ".sitehost.example").Body);
            Site.Sql("UPDATE UserInfo SET DefaultPageHtmlCode='<h1>Own home</h1>' WHERE id=@p0", u);
            // The own HTML home shows only with this UserFunction switch on. The site title and
            // keywords still fill the head, and the stored HTML becomes the body between two
            // newlines.
            Site.Sql("INSERT INTO UserFunction (UserInfo_ID, FunctionName, Value) VALUES (@p0, 'UserInfo_DefaultPageHtmlCodeStatus', 1)", u);
            var own = b.Get("/", "www." + domain).Body;
            Assert.Contains("<title>" + user + "中文_关键词</title>", own);
            Assert.Contains("</head><body>\n<h1>Own home</h1>\n</body>", own);
        }

        [Fact]
        public void EnglishHomeShowsProfileProductsPicturesLinksAndFooter()
        {
            int u = NewSite(out string user);
            // Here ValueNum 2 feeds the company profile on the home page and ValueNum 99 the
            // footer.
            Site.Sql("INSERT INTO CorpPage (UserInfo_ID, LanguageVersion, ValueNum, Title, Content) VALUES (@p0, 1, 2, 'About', '<p>We forge <b>anvils</b>.</p>'), (@p0, 1, 99, 'Footer', 'All rights kept')", u);
            Site.Sql("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 1, 'Big Anvil'), (@p0, 0, '中文产品')", u);
            Site.Sql("INSERT INTO CorpSingleClassImageClass1 (UserInfo_ID, LanguageVersion, ValueNum, Title) VALUES (@p0, 1, 1, 'Workshop')", u);
            Site.Sql("INSERT INTO CorpSingleClassImage (UserInfo_ID, LanguageVersion, CorpSingleClassImageClass1_ValueNum, Title, Images) VALUES (@p0, 1, 1, 'Forge', 'forge.jpg')", u);
            Site.Sql("INSERT INTO CorpFriendshipUrl (UserInfo_ID, LanguageVersion, Title, Url) VALUES (@p0, 1, 'Partner', 'http://partner.example/')", u);
            // Turns on the Manage link that is checked near the end of this test.
            Site.Sql("INSERT INTO UserFunction (UserInfo_ID, FunctionName, Value) VALUES (@p0, 'UserInfo_ManageStatus', 1)", u);
            Section(u, 1, 2, "About us", "SinglePage.aspx?ValueNum=2");
            Site.Sql("INSERT INTO CorpFrontBanner (UserInfo_ID, LanguageVersion, CorpSiteSections_ValueNum, FileName, Width, Height) VALUES (@p0, 1, 99, 'top.jpg', 900, 120)", u);
            Site.Sql("INSERT INTO CorpFontShutter (UserInfo_ID, LanguageVersion, CorpFontShutterClass1_ValueNum, Title, FileName) VALUES (@p0, 1, 1, 'Slide', 's1.jpg')", u);
            var b = new Browser();
            string path = "/En/Index.aspx?UserInfo_ID=" + u;
            var page = b.Get(path);
            var body = page.Body;
            // The profile text is shown with its tags stripped, so the <p> and <b> markup is gone.
            Assert.Contains("<div id=\"company\">We forge anvils.</div>", body);
            Assert.Contains("Big Anvil</a>", body);
            // The member's Cn product stays out of the En home.
            Assert.DoesNotContain("中文产品", body);
            Assert.Contains("<h3>Workshop</h3>", body);
            Assert.Contains("/File/CorpSingleClassImage/2_forge.jpg", body);
            // The friend links fill a drop-down. Choosing one posts back with __EVENTTARGET naming
            // the list, and the server answers with a redirect to the chosen address.
            Assert.Contains("<option value=\"http://partner.example/\">Partner</option>", body);
            Assert.Contains("<a href=\"/Cn/Index.aspx?UserInfo_ID=" + u + "\">Cn</a>", body);
            // A section's relative Url gets the edition folder in front and the member id
            // appended.
            Assert.Contains("<a href=\"/En/SinglePage.aspx?ValueNum=2&UserInfo_ID=" + u + "\">About us</a>", body);
            Assert.Contains("<img border=\"0\" src=\"/File/CorpFrontBanner/top.jpg\" width=\"900\" height=\"120\"/>", body);
            Assert.Contains("imag[1]=\"/File/CorpFontShutter/s1.jpg\";", body);
            Assert.Contains("All rights kept", body);
            // The Manage link carries the member id into the back-office and appears because of
            // the UserInfo_ManageStatus row.
            Assert.Contains("<a href='http://127.0.0.1:6021/Index.aspx?UserInfo_ID=" + u + "' target='_brank'>Manage</a>", body);

            // the friend-link list
            Assert.Equal("http://partner.example/", b.PostBack(path, page, new Dictionary<string, string> {
                ["__EVENTTARGET"] = "Index_Right1$FriendLink", ["Index_Right1$FriendLink"] = "http://partner.example/" }).Location);
        }

        [Fact]
        public void ClassTreeAndSearchStayInTheShownEdition()
        {
            int u = NewSite(out _);
            // Site.Id returns the new row's id, which is used below to tie products to classes.
            int cn = Site.Id("INSERT INTO CorpProductClass1 (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 0, '铁砧类')", u);
            int en = Site.Id("INSERT INTO CorpProductClass1 (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 1, 'Anvils')", u);
            Site.Sql("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title, CorpProductClass1_ID) VALUES (@p0, 0, 'Red Anvil', @p1), (@p0, 1, 'Big Anvil & Co', @p2)", u, cn, en);
            var b = new Browser();
            string link = "/Cn/Product.aspx?CorpProductClass1_ID=" + cn + "&UserInfo_ID=" + u;
            // Inside an HTML attribute the & between query parameters is written as &amp;, so the
            // expected link is encoded the same way.
            Assert.Contains("<a href=\"" + link.Replace("&", "&amp;") + "\">", b.Get("/Cn/Product.aspx?UserInfo_ID=" + u).Body);
            Assert.Contains("Red Anvil</a>", b.Get(link).Body);

            string home = "/En/Index.aspx?UserInfo_ID=" + u;
            // The search box on the En home posts through an image button and is answered with a
            // redirect. The keyword is URL-encoded into txtTitle, so Anvil & Co becomes
            // Anvil+%26+Co.
            var found = b.PostBack(home, b.Get(home), new Dictionary<string, string> {
                ["Index_Right1$keyword"] = "Anvil & Co", ["Index_Right1$productImgbtn.x"] = "1", ["Index_Right1$productImgbtn.y"] = "1" }).Location;
            Assert.Equal("/En/Product.aspx?txtTitle=Anvil+%26+Co&UserInfo_ID=" + u, found);
            var body = b.Get(found).Body;
            // Titles are HTML-encoded in the result list, and the Cn product does not appear among
            // the En results.
            Assert.Contains("Big Anvil &amp; Co</a>", body);
            Assert.DoesNotContain("Red Anvil", body);
        }

        [Fact]
        public void ProductGridFiltersByClassAndTitleAndPages()
        {
            int u = NewSite(out string user);
            // A second member supplies the Alien Anvil row, which must not show on this member's
            // pages.
            int other = NewSite(out _);
            Section(u, 0, 201, "产品中心");
            int c1 = Site.Id("INSERT INTO CorpProductClass1 (UserInfo_ID, Title) VALUES (@p0, '铁砧类')", u);
            // Sets this member's product page size to 2.
            Site.Sql("INSERT INTO UserFrontFunctionSet (UserInfo_ID, FunctionName, Value) VALUES (@p0, 'CorpProduct_PageSize', 2)", u);
            // This member gets three Cn products: Red and Blue in class c1, and Green with class
            // 0, meaning no class. One En product and one product of the other member test the
            // remaining filters.
            Site.Sql("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title, CorpProductClass1_ID) VALUES (@p0, 0, 'Red Anvil', @p1), (@p0, 0, 'Blue Anvil', @p1), (@p0, 0, 'Green Hammer', 0), (@p0, 1, 'English Anvil', 0), (@p2, 0, 'Alien Anvil', 0)", u, c1, other);
            var b = new Browser();
            string all = "/Cn/Product.aspx?UserInfo_ID=" + u;
            var body = b.Get(all).Body;
            // The product list title is the caption of section 201 plus the site title, with no
            // keywords.
            Assert.Contains("<title>产品中心_" + user + "中文</title>", body);
            Assert.Contains("Green Hammer</a>", body);
            Assert.Contains("Blue Anvil</a>", body);
            // With two per page, page 1 holds Green Hammer and Blue Anvil and page 2 holds Red
            // Anvil, so later-inserted products come first.
            Assert.DoesNotContain("Red Anvil", body);
            Assert.Contains("<a href=\"/Cn/Product.aspx?UserInfo_ID=" + u + "&amp;page=2\">2</a>", body);
            body = b.Get(all + "&page=2").Body;
            Assert.Contains("Red Anvil</a>", body);
            Assert.DoesNotContain("Green Hammer", body);

            // The class filter keeps both c1 products and drops the classless one. The breadcrumb
            // links the class.
            body = b.Get(all + "&CorpProductClass1_ID=" + c1).Body;
            Assert.Contains("<a href='/Cn/Product.aspx?CorpProductClass1_ID=" + c1 + "&UserInfo_ID=" + u + "'>铁砧类</a>", body);
            Assert.Contains("Red Anvil</a>", body);
            Assert.Contains("Blue Anvil</a>", body);
            Assert.DoesNotContain("Green Hammer", body);

            // The title search ignores case (anvil matches Red Anvil) and stays within this
            // member's Cn edition.
            body = b.Get(all + "&txtTitle=anvil").Body;
            Assert.Contains("Red Anvil</a>", body);
            Assert.Contains("Blue Anvil</a>", body);
            Assert.DoesNotContain("Green Hammer", body);
            Assert.DoesNotContain("English Anvil", body);
            Assert.DoesNotContain("Alien Anvil", body);
        }

        [Fact]
        public void ProductDetailShowsImagesAndClassPathInEitherLanguage()
        {
            int u = NewSite(out string user);
            Section(u, 0, 208, "产品详情");
            int c1 = Site.Id("INSERT INTO CorpProductClass1 (UserInfo_ID, Title) VALUES (@p0, '锻造设备')", u);
            int c2 = Site.Id("INSERT INTO CorpProductClass2 (UserInfo_ID, CorpProductClass1_ID, Title) VALUES (@p0, @p1, '小型')", u, c1);
            // Although inserted without LanguageVersion, this product still shows in the Cn
            // edition.
            int p = Site.Id("INSERT INTO CorpProduct (UserInfo_ID, Title, SimpleDescription, Content, CorpProductClass1_ID, CorpProductClass2_ID) VALUES (@p0, 'Red Anvil & Co', 'Small and red', '<p>Full text</p>', @p1, @p2)", u, c1, c2);
            Site.Sql("INSERT INTO CorpProductImages (CorpProduct_ID, UserInfo_ID, Images) VALUES (@p0, @p1, 'anvil.jpg')", p, u);
            var b = new Browser();
            var body = b.Get("/Cn/Product_Detail.aspx?UserInfo_ID=" + u + "&id=" + p).Body;
            // The detail title runs product, second-level class, first-level class, site title,
            // with the product title HTML-encoded.
            Assert.Contains("<title>Red Anvil &amp; Co_小型_锻造设备_" + user + "中文</title>", body);
            // One stored image name is served under two prefixed paths, one as the picture and one
            // as a link.
            Assert.Contains("<img src=\"/File/CorpProductImages/3_anvil.jpg\"", body);
            Assert.Contains("href=\"/File/CorpProductImages/0_anvil.jpg\"", body);
            Assert.Contains("Small and red", body);
            Assert.Contains("<p>Full text</p>", body);
            // The breadcrumb ends with the second-level class link and then the caption of section
            // 208.
            Assert.Contains("&UserInfo_ID=" + u + "'>小型</a><em>&gt;&gt;</em>产品详情</div>", body);
            Assert.Contains("<a href=\"/Cn/Order.aspx?id=" + p + "&amp;UserInfo_ID=" + u + "\">", body);
            // The same product id under another member's site shows none of the product, so the
            // lookup is limited to the member.
            Assert.DoesNotContain("Red Anvil", b.Get("/Cn/Product_Detail.aspx?UserInfo_ID=" + NewSite(out _) + "&id=" + p).Body);

            int e = Site.Id("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title, CorpProductClass1_ID) VALUES (@p0, 1, 'Blue Anvil & Co', @p1)", u, c1);
            body = b.Get("/En/Product_Detail.aspx?UserInfo_ID=" + u + "&id=" + e).Body;
            // This product has no second-level class, so the En title leaves that part out.
            Assert.Contains("<title>Blue Anvil &amp; Co_锻造设备_" + user + " Title</title>", body);
            Assert.Contains("<a href='/En/Product.aspx?CorpProductClass1_ID=" + c1 + "&UserInfo_ID=" + u + "'>锻造设备</a>", body);
        }

        [Fact]
        public void JobPostingsListByClassAndOneOpens()
        {
            int u = NewSite(out string user);
            Section(u, 0, 701, "人才招聘");
            Section(u, 0, 504, "详细内容");
            int k = Site.Id("INSERT INTO CorpInviteInfoClass1 (UserInfo_ID, Title) VALUES (@p0, '技术岗')", u);
            int j = Site.Id("INSERT INTO CorpInviteInfo (UserInfo_ID, CorpInviteInfoClass1_ID, Title, Content) VALUES (@p0, @p1, '招聘铁匠', '<p>会打铁</p>')", u, k);
            Site.Sql("INSERT INTO CorpInviteInfo (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 0, '招聘会计'), (@p0, 1, 'Smith wanted')", u);
            var b = new Browser();
            // Only postings in class k are listed, so the classless Cn posting and the En posting
            // are left out.
            var body = b.Get("/Cn/InviteInfo.aspx?UserInfo_ID=" + u + "&CorpInviteInfoClass1_ID=" + k).Body;
            Assert.Contains("<title>人才招聘_关键词_" + user + "中文</title>", body);
            // The detail link carries both the class and member ids, with each & written as &amp;.
            Assert.Contains("<a href=\"/Cn/InviteInfo_Detail.aspx?id=" + j + "&amp;CorpInviteInfoClass1_ID=" + k + "&amp;UserInfo_ID=" + u + "\">招聘铁匠</a>", body);
            Assert.DoesNotContain("招聘会计", body);
            Assert.DoesNotContain("Smith wanted", body);

            body = b.Get("/Cn/InviteInfo_Detail.aspx?UserInfo_ID=" + u + "&id=" + j + "&CorpInviteInfoClass1_ID=" + k).Body;
            // The detail title puts the class and the caption of section 701 between posting and
            // site title. The breadcrumb ends with the caption of section 504.
            Assert.Contains("<title>招聘铁匠_技术岗_人才招聘_" + user + "中文</title>", body);
            Assert.Contains("<p>会打铁</p>", body);
            Assert.Contains("'>技术岗</a><em>&gt;&gt;</em>详细内容</div>", body);

            // Without a class filter, the En list shows only En postings and nothing from the Cn
            // ones.
            body = b.Get("/En/InviteInfo.aspx?UserInfo_ID=" + u).Body;
            Assert.Contains("Smith wanted", body);
            Assert.DoesNotContain("招聘", body);
        }

        [Fact]
        public void NewsItemShowsWithItsClassPath()
        {
            int u = NewSite(out string user);
            Section(u, 1, 501, "News");
            Section(u, 1, 504, "Details");
            int c1 = Site.Id("INSERT INTO CorpNewsClass1 (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 1, 'Company news')", u);
            int c2 = Site.Id("INSERT INTO CorpNewsClass2 (UserInfo_ID, CorpNewsClass1_ID, Title) VALUES (@p0, @p1, 'Factory')", u, c1);
            int n = Site.Id("INSERT INTO CorpNews (UserInfo_ID, LanguageVersion, CorpNewsClass1_ID, CorpNewsClass2_ID, Title, Content, AddDate) VALUES (@p0, 1, @p1, @p2, 'We moved', '<p>New hall</p>', '2020-05-06')", u, c1, c2);
            // The news detail title runs item, first-level class, caption of section 501, site
            // title.
            var body = new Browser().Get("/En/News_Detail.aspx?UserInfo_ID=" + u + "&id=" + n + "&CorpNewsClass1_ID=" + c1).Body;
            Assert.Contains("<title>We moved_Company news_News_" + user + " Title</title>", body);
            Assert.Contains("<p>New hall</p>", body);
            // The stored AddDate is shown as written.
            Assert.Contains("2020-05-06", body);
            // The breadcrumb links the second-level class and ends with the caption of section
            // 504.
            Assert.Contains("&CorpNewsClass2_ID=" + c2 + "'>Factory</a><em>&gt;&gt;</em>Details</div>", body);
        }

        [Fact]
        public void ChineseSiteWithNoDefaultUrlOpensItsHome()
        {
            // Default edition 0 with no DefaultUrl makes the bare Index.aspx open the Cn home,
            // whose product links point to the Cn detail page.
            int u = NewSite(out string user, 0);
            int p = Site.Id("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 0, '中文产品')", u);
            var body = new Browser().Get("/Index.aspx?UserInfo_ID=" + u).Body;
            Assert.Contains("<title>" + user + "中文_关键词</title>", body);
            Assert.Contains("<a href=\"/Cn/Product_Detail.aspx?id=" + p + "&amp;UserInfo_ID=" + u + "\">", body);
        }

        [Fact]
        public void EnglishProductListShowsOnlyTheEnglishProductsOfAClass()
        {
            int u = NewSite(out _);
            int c1 = Site.Id("INSERT INTO CorpProductClass1 (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 1, 'Anvils')", u);
            int p = Site.Id("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title, CorpProductClass1_ID) VALUES (@p0, 1, 'Big Anvil', @p1)", u, c1);
            Site.Sql("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title, CorpProductClass1_ID) VALUES (@p0, 0, '中文砧', @p1), (@p0, 1, 'Loose Hammer', 0)", u, c1);
            // Class and edition filter together: the Cn product in the same class and the En
            // product with class 0 are both left out.
            var body = new Browser().Get("/En/Product.aspx?UserInfo_ID=" + u + "&CorpProductClass1_ID=" + c1).Body;
            Assert.Contains("<a href=\"/En/Product_Detail.aspx?id=" + p + "&amp;UserInfo_ID=" + u + "\">", body);
            Assert.Contains("Big Anvil</a>", body);
            Assert.DoesNotContain("中文砧", body);
            Assert.DoesNotContain("Loose Hammer", body);
        }

        [Fact]
        public void EnglishNewsListPagesAMembersNewsAndOpensEachItem()
        {
            int u = NewSite(out string user);
            Section(u, 1, 501, "News");
            // Sets the news page size to one item.
            Site.Sql("INSERT INTO UserFrontFunctionSet (UserInfo_ID, FunctionName, Value) VALUES (@p0, 'CorpNews_PageSize', 1)", u);
            int c1 = Site.Id("INSERT INTO CorpNewsClass1 (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 1, 'Company news')", u);
            int c2 = Site.Id("INSERT INTO CorpNewsClass2 (UserInfo_ID, CorpNewsClass1_ID, Title) VALUES (@p0, @p1, 'Factory')", u, c1);
            int n = Site.Id("INSERT INTO CorpNews (UserInfo_ID, LanguageVersion, CorpNewsClass1_ID, CorpNewsClass2_ID, Title, Content, AddDate) VALUES (@p0, 1, @p1, @p2, 'We moved', '<p>New hall</p>', '2020-05-06')", u, c1, c2);
            // Besides the item above, this adds an En item in c1 with no second-level class, a Cn
            // item, and an item belonging to a freshly made other member.
            Site.Sql("INSERT INTO CorpNews (UserInfo_ID, LanguageVersion, CorpNewsClass1_ID, Title, AddDate) VALUES (@p0, 1, @p1, 'We opened', '2019-01-01'), (@p0, 0, @p1, '中文新闻', '2021-01-01'), (@p2, 1, 0, 'Alien news', '2021-01-01')", u, c1, NewSite(out _));
            var b = new Browser();
            string list = "/En/News.aspx?UserInfo_ID=" + u;
            var body = b.Get(list).Body;
            // Unlike the product list title, the En news list title includes the keywords.
            Assert.Contains("<title>News_keys_" + user + " Title</title>", body);
            Assert.Contains("<a href=\"/En/News_Detail.aspx?id=" + n + "&amp;CorpNewsClass1_ID=" + c1 + "&amp;UserInfo_ID=" + u + "\">We moved</a>", body);
            // Page 1 holds only We moved, and We opened is on page 2.
            Assert.DoesNotContain("We opened", body);
            Assert.DoesNotContain("中文新闻", body);
            Assert.DoesNotContain("Alien news", body);
            Assert.Contains("We opened</a>", b.Get(list + "&page=2").Body);
            Assert.Contains("<p>New hall</p>", b.Get("/En/News_Detail.aspx?id=" + n + "&CorpNewsClass1_ID=" + c1 + "&UserInfo_ID=" + u).Body);

            // The second-level filter drops We opened, which has none. The breadcrumb links the
            // first-level class and ends with the second-level title.
            body = b.Get(list + "&CorpNewsClass1_ID=" + c1 + "&CorpNewsClass2_ID=" + c2).Body;
            Assert.Contains("<a href='/En/News.aspx?CorpNewsClass1_ID=" + c1 + "&UserInfo_ID=" + u + "'>Company news</a><em>&gt;&gt;</em>Factory</div>", body);
            Assert.DoesNotContain("We opened", body);
        }

        [Fact]
        public void ChinesePageHeaderLinksStayInCn()
        {
            int u = NewSite(out _);
            Section(u, 0, 2, "关于我们", "SinglePage.aspx?ValueNum=2");
            var body = new Browser().Get("/Cn/Product.aspx?UserInfo_ID=" + u).Body;
            // In the Cn edition the same relative section Url gets /Cn/ in front.
            Assert.Contains("<a href=\"/Cn/SinglePage.aspx?ValueNum=2&UserInfo_ID=" + u + "\">关于我们</a>", body);
        }

        [Fact]
        public void ProductWithNoPictureShowsNoImage()
        {
            int u = NewSite(out _);
            Site.Sql("INSERT INTO CorpProduct (UserInfo_ID, LanguageVersion, Title) VALUES (@p0, 1, 'Bare Anvil')", u);
            var body = new Browser().Get("/En/Index.aspx?UserInfo_ID=" + u).Body;
            Assert.Contains("Bare Anvil</a>", body);
            // No image path is built from the empty picture name.
            Assert.DoesNotContain("/File/CorpProductImages/1_\"", body);
        }

        [Fact]
        public void SinglePageShowsTheEditionsOwnPage()
        {
            int u = NewSite(out string user);
            Site.Sql("INSERT INTO CorpPage (UserInfo_ID, LanguageVersion, ValueNum, Title, Content) VALUES (@p0, 0, 5, '联系我们', '<p>电话 1</p>'), (@p0, 1, 5, 'Contact', '<p>Call 1</p>')", u);
            var b = new Browser();
            // Both editions hold a page with ValueNum 5, and each edition shows its own.
            var body = b.Get("/Cn/SinglePage.aspx?UserInfo_ID=" + u + "&ValueNum=5").Body;
            Assert.Contains("<title>联系我们_关键词_" + user + "中文</title>", body);
            Assert.Contains("<h1>联系我们</h1>", body);
            Assert.Contains("<p>电话 1</p>", body);
            body = b.Get("/En/SinglePage.aspx?UserInfo_ID=" + u + "&ValueNum=5").Body;
            Assert.Contains("<h1>Contact</h1>", body);
            Assert.Contains("<p>Call 1</p>", body);
            Assert.DoesNotContain("电话", body);
        }

        [Fact]
        public void GalleryShowsThePicturesOfOneClass()
        {
            int u = NewSite(out string user);
            Site.Sql("INSERT INTO CorpSingleClassImageClass1 (UserInfo_ID, LanguageVersion, ValueNum, Title) VALUES (@p0, 1, 3, 'Our plant')", u);
            Site.Sql("INSERT INTO CorpSingleClassImage (UserInfo_ID, LanguageVersion, CorpSingleClassImageClass1_ValueNum, Title, Images, OrderNum) VALUES (@p0, 1, 3, 'Hall', 'hall.jpg', 2), (@p0, 1, 3, 'Gate', 'gate.jpg', 1), (@p0, 1, 4, 'Elsewhere', 'x.jpg', 0)", u);
            var body = new Browser().Get("/En/SingleClassImagePageList.aspx?UserInfo_ID=" + u + "&CorpSingleClassImageClass1_ValueNum=3").Body;
            Assert.Contains("<title>Our plant_keys_" + user + " Title</title>", body);
            // Pictures of class 3 are ordered by OrderNum, so Gate (1) comes before Hall (2). The
            // class 4 picture is left out.
            Assert.Contains("<img src=\"/File/CorpSingleClassImage/2_gate.jpg\" alt=\"Gate\"", body);
            Assert.True(body.IndexOf("2_gate.jpg") < body.IndexOf("2_hall.jpg"));
            Assert.DoesNotContain("Elsewhere", body);
        }

        [Fact]
        public void OrderAndGuestbookMessageReachTheCartStandInAndAWrongCodeIsRefused()
        {
            int u = NewSite(out _);
            int p = Site.Id("INSERT INTO CorpProduct (UserInfo_ID, Title) VALUES (@p0, 'Red Anvil')", u);
            var b = new Browser();
            string path = "/Cn/Order.aspx?id=" + p + "&UserInfo_ID=" + u;
            var page = b.Get(path);
            // The order form's subject is prefilled with the product title.
            Assert.Contains("value=\"我对贵公司发布的“Red Anvil”很感兴趣\"", page.Body);
            // Reads the check code set for this Browser session. All three forms below accept this
            // same code.
            string code = b.CheckCode();
            var order = new Dictionary<string, string> {
                ["Order1$Title"] = "Ten anvils", ["Order1$CheckBoxList1$0"] = "价格", ["Order1$Content"] = "十台", ["Order1$OrderRealName"] = "王五",
                ["Order1$OrderTelephone"] = "010-1", ["Order1$CheckCode"] = code + "0", ["Order1$ImageBtn.x"] = "1", ["Order1$ImageBtn.y"] = "1" };
            // Appending a 0 makes the code wrong, so the order is refused and no CartOrder row is
            // written. count(*) comes back as a long, hence 0L.
            Assert.Contains("验证码输入有误", b.PostBack(path, page, order).Body);
            Assert.Equal(0L, Site.Sql("SELECT count(*) FROM CartOrder WHERE UserInfo_ID=@p0", u));
            order["Order1$CheckCode"] = code;
            Assert.Contains("提交成功", b.PostBack(path, page, order).Body);
            Assert.Equal("Ten anvils", Site.Sql("SELECT Title FROM CartOrder WHERE UserInfo_ID=@p0", u));
            // The contact fields and the ticked box are folded into the single Content text, one
            // label and value per line, joined by newlines.
            Assert.Contains("真实姓名：王五\n联系电话：010-1", (string)Site.Sql("SELECT Content FROM CartOrder WHERE UserInfo_ID=@p0", u));
            Assert.Contains("需要了解的信息：价格\n主要内容：十台", (string)Site.Sql("SELECT Content FROM CartOrder WHERE UserInfo_ID=@p0", u));

            path = "/En/GuestBook.aspx?UserInfo_ID=" + u;
            page = b.Get(path);
            var res = b.PostBack(path, page, new Dictionary<string, string> {
                ["GuestBook1$Title1"] = "Catalogue", ["GuestBook1$Content"] = "Please send one", ["GuestBook1$RealName"] = "Ann", ["GuestBook1$Sex"] = "2",
                ["GuestBook1$Telephone"] = "020-2", ["GuestBook1$CheckCode"] = code, ["GuestBook1$imgbtnSubmit.x"] = "1", ["GuestBook1$imgbtnSubmit.y"] = "1" });
            // The En guestbook stores LanguageVersion 1 and keeps Sex as sent.
            Assert.Contains("留言成功", res.Body);
            Assert.Equal("Catalogue|Ann|2|1", Site.Sql("SELECT Title || '|' || RealName || '|' || Sex || '|' || LanguageVersion FROM CartGuestBook WHERE UserInfo_ID=@p0", u));

            path = "/Cn/GuestBook.aspx?UserInfo_ID=" + u;
            Assert.Contains("留言成功", b.PostBack(path, b.Get(path), new Dictionary<string, string> {
                ["GuestBook1$Title1"] = "目录", ["GuestBook1$Content"] = "请寄一份", ["GuestBook1$RealName"] = "王五", ["GuestBook1$Sex"] = "2",
                ["GuestBook1$Telephone"] = "010-1", ["GuestBook1$CheckCode"] = code, ["GuestBook1$imgbtnSubmit.x"] = "1", ["GuestBook1$imgbtnSubmit.y"] = "1" }).Body);
            // The Cn guestbook stores LanguageVersion 0.
            Assert.Equal("王五|2|0", Site.Sql("SELECT RealName || '|' || Sex || '|' || LanguageVersion FROM CartGuestBook WHERE UserInfo_ID=@p0 AND Title='目录'", u));
        }

        [Fact]
        public void BannerLinksAndPictureTitlesShowAsWritten()
        {
            int u = NewSite(out _);
            string link = "http://shop.example/find?name=Smith & Sons \"Best\"";
            // Each ValueNum covers one banner case: 5 is a single image with the awkward link, 6
            // two images in a rotation script, 7 an image plus a .swf, and 8 a relative link.
            Site.Sql("INSERT INTO CorpFrontBanner (UserInfo_ID, LanguageVersion, CorpSiteSections_ValueNum, FileName, Url, Width, Height, OrderNum) VALUES " +
                "(@p0, 1, 5, 'one.jpg', @p1, 900, 120, 1), (@p0, 1, 6, 'a.jpg', @p1, 900, 120, 1), (@p0, 1, 6, 'b.jpg', '', 900, 120, 2), (@p0, 1, 7, 'a.jpg', '', 900, 120, 1), (@p0, 1, 7, 'movie.swf', '', 900, 120, 2), (@p0, 1, 8, 'one.jpg', '/En/Product.aspx', 900, 120, 1)", u, link);
            var b = new Browser();
            string home = "/En/Index.aspx?UserInfo_ID=" + u + "&CorpSiteSections_ValueNum=";
            // A single banner puts the link in an attribute, so & and the quotes are HTML-encoded.
            Assert.Contains("<a href=\"http://shop.example/find?name=Smith &amp; Sons &quot;Best&quot;\"><img border=\"0\" src=\"/File/CorpFrontBanner/one.jpg\"", b.Get(home + 5).Body);
            // In the rotation script the link sits in a JavaScript string, so & stays raw and the
            // quotes are backslash-escaped.
            Assert.Contains("link_457683233[1]=\"http://shop.example/find?name=Smith & Sons \\\"Best\\\"\";", b.Get(home + 6).Body);
            Assert.Contains("<a href=\"/En/Product.aspx\"><img", b.Get(home + 8).Body);
            var body = b.Get(home + 7).Body;
            // With a .swf in the set, the Flash movie is embedded and no image rotation array is
            // written.
            Assert.Contains("<param name=\"movie\" value=\"/File/CorpFrontBanner/movie.swf\" />", body);
            Assert.DoesNotContain("imag_457683233", body);

            // In the alt attribute, &, the quotes and < are encoded but > is left raw. In the
            // caption text all four are encoded.
            string title = "Smith & Sons \"Best\" <Co>", shown = "alt=\"Smith &amp; Sons &quot;Best&quot; &lt;Co>\" border=\"0\"  /><br />Smith &amp; Sons &quot;Best&quot; &lt;Co&gt;<";
            Site.Sql("INSERT INTO CorpSingleClassImage (UserInfo_ID, LanguageVersion, CorpSingleClassImageClass1_ValueNum, Title, Images) VALUES (@p0, 1, 1, @p1, 'a.jpg'), (@p0, 1, 3, @p1, 'b.jpg')", u, title);
            // Class 1 pictures show on the En home and class 3 on its gallery page, and both
            // render the title the same way.
            Assert.Contains(shown, b.Get("/En/Index.aspx?UserInfo_ID=" + u).Body);
            Assert.Contains(shown, b.Get("/En/SingleClassImagePageList.aspx?UserInfo_ID=" + u + "&CorpSingleClassImageClass1_ValueNum=3").Body);
        }

        [Fact]
        public void HeaderLinkToAnHttpsSiteStaysAsWritten()
        {
            int u = NewSite(out _);
            Section(u, 1, 7, "Shop & Co", "https://shop.example/");
            // An absolute https Url stays as written, without the edition folder or member id,
            // while the caption is HTML-encoded.
            Assert.Contains("<a href=\"https://shop.example/\">Shop &amp; Co</a>", new Browser().Get("/En/Index.aspx?UserInfo_ID=" + u).Body);
        }
    }
}
