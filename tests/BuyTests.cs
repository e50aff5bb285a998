/*
 * Drives the buy-request pages end to end, seeding rows through Site's SQL helpers and reading
 * pages through a Browser that fetches them and posts forms back. Each test seeds its own rows. It
 * then checks the rendered HTML for lists, counts, paging links, keyword searches, region and
 * level filters, gated contacts and HTML encoding. The helpers build requests and keyword slugs,
 * and InlineLogin answers the login form that detail pages embed. A postback always passes the
 * page just fetched, so each PostBack follows a Get of the same path.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using Xunit;

namespace Web.Tests
{
    public class BuyTests
    {
        /// <summary>
        /// Adds a BusinessClass1 row and returns its ID for requests to hang from.
        /// </summary>
        static int Class1() => Site.Id("INSERT INTO BusinessClass1 (Title) VALUES (@p0)", Site.Unique("行业"));

        /// <summary>
        /// Inserts a request with fixed content, units, quantity 50 and a fixed maturity date;
        /// AddDate is now minus daysAgo days, so a test can make one request older than the rest.
        /// </summary>
        static int BuyInfo(int user, string title, int bc1, int bc2 = 0, int daysAgo = 0) =>
            Site.Id("INSERT INTO CorpBuyInfo (UserInfo_ID, Title, Content, Units, SmallNum, MaturityDate, BusinessClass1_ID, BusinessClass2_ID, AddDate) " +
                "VALUES (@p0, @p1, '<b>急需</b>一批', '台', 50, '2030-01-01', @p2, @p3, now() - make_interval(days => @p4))", user, title, bc1, bc2, daysAgo);

        /// <summary>
        /// Encodes the keyword as UTF-8 URL text and swaps each % for $; for example "a&amp;b"
        /// becomes "a$26b", the form the /bs- paths carry.
        /// </summary>
        static string Kw(string keyword) => HttpUtility.UrlEncode(keyword, Encoding.UTF8).Replace("%", "$");

        /// <summary>
        /// A wrong answer is sent as the read answer plus one. An ImageButton click posts as name.x
        /// and name.y, so both are sent.
        /// </summary>
        static Response InlineLogin(Browser b, string path, string user, string pwd, bool rightAnswer = true, Response page = null)
        {
            page = page ?? b.Get(path);
            string answer = rightAnswer ? Browser.Captcha(page) : (int.Parse(Browser.Captcha(page)) + 1).ToString();
            return b.PostBack(path, page, new Dictionary<string, string> {
                ["LoginViewContact1$txtUserName"] = user, ["LoginViewContact1$txtPwd"] = pwd, ["LoginViewContact1$checkCode"] = answer,
                ["LoginViewContact1$BtnOK.x"] = "1", ["LoginViewContact1$BtnOK.y"] = "1" });
        }

        [Fact]
        public void SectionHomeShowsIndustriesWordListsAndNewest()
        {
            string industry = Site.Unique("泵阀"), word = Site.Unique("采购词"), newest = Site.Unique("最新");
            int w2 = Site.Id("INSERT INTO WebBusinessClass2 (WebBusinessClass1_ID, Title) VALUES (1, @p0)", Site.Unique("机械"));
            // The WebBusinessClass3 row's Url '0-77' must surface as the relative link
            // bl-0-77-1.html on both pages.
            Site.Sql("INSERT INTO WebBusinessClass3 (WebBusinessClass2_ID, Title, Url) VALUES (@p0, @p1, '0-77')", w2, industry);
            Site.Sql("INSERT INTO WebColumnsInfo (WebColumnsClass2_ID, Title, Url) VALUES (41, @p0, '/bs-1-x.html'), (10, @p1, '/bd-1-1.html')", word, newest);
            // Both paths are expected to render the same industries, word list and newest entry.
            foreach (var path in new[] { "/Buys.aspx", "/Include/Buy/BuyAll.aspx?create=YOUR_CREATE_KEY" })
            {
                var body = new Browser().Get(path).Body;
                Assert.Contains("<a href=\"bl-0-77-1.html\">" + industry + "</a>", body);
                Assert.Contains(word, body);
                Assert.Contains(newest, body);
            }
            Assert.Contains("求购", new Browser().Get("/Buy.html").Body);
        }

        [Fact]
        public void CategoryListFiltersByProvinceAndMemberLevelAndPages()
        {
            int bc1 = Class1();
            int bc2 = Site.Id("INSERT INTO BusinessClass2 (BusinessClass1_ID, Title) VALUES (@p0, @p1)", bc1, Site.Unique("水泵"));
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", Site.Unique("省"));
            // gold is level 5 and alone in the new province; plain is level 1 and owns every other
            // request, under a name with & to check encoding.
            int gold = Site.Member(Site.Unique("gold"), level: 5), plain = Site.Member(Site.Unique("plain"), level: 1, corpname: "Lee & Sons");
            Site.Sql("UPDATE CorpInfo SET RegionProvince_ID=@p0 WHERE UserInfo_ID=@p1", prov, gold);
            string mine = Site.Unique("求购水泵"), oldest = Site.Unique("最早求购"), goldTitle = Site.Unique("金牌求购");
            // Only this request is filed under bc2, so the bc2 list counts 1 and leaves out the
            // gold one.
            int id = BuyInfo(plain, mine, bc1, bc2);
            BuyInfo(plain, oldest, bc1, daysAgo: 30);
            for (int i = 0; i < 8; i++) BuyInfo(plain, Site.Unique("求购"), bc1, daysAgo: 1);
            BuyInfo(gold, goldTitle, bc1);

            var b = new Browser();
            var body = b.Get("/bl-0-" + bc2 + "-1.html").Body;
            Assert.Contains(mine, body);
            Assert.Contains("Lee &amp; Sons", body);
            Assert.DoesNotContain(goldTitle, body);
            Assert.Contains("<span id=\"QueryNum\">1</span>", body);
            // Contact links go to /bd- detail pages built from user ID and request ID, and no /sd-
            // link appears.
            Assert.Contains("href=\"/bd-" + plain + "-" + id + ".html\">联系方式</a>", body);
            Assert.DoesNotContain("/sd-", body);

            var list = b.Get("/bl-" + bc1 + "-1.html");
            var page1 = list.Body;
            // bc1 holds 11 requests: mine, oldest, eight from a day ago and gold's. The 30-day-old
            // one falls to page 2, which is reached through the -0-0-0-0-0-2 link.
            Assert.Contains("<span id=\"QueryNum\">11</span>", page1);
            Assert.Contains(goldTitle, page1);
            Assert.DoesNotContain(oldest, page1);
            Assert.Contains("href=\"/bl-" + bc1 + "-0-0-0-0-0-2.html\">2</a>", page1);
            Assert.Contains(oldest, b.Get("/bl-" + bc1 + "-0-0-0-0-0-2.html").Body);

            // choosing a province posts back and goes to that province's list
            var res = b.PostBack("/bl-" + bc1 + "-1.html", list, new Dictionary<string, string> {
                ["__EVENTTARGET"] = "B11$ddlRegionProvince", ["B11$ddlRegionProvince"] = prov.ToString(), ["B11$ddlRegionCity"] = "", ["B11$ddlMemberTypeStatus"] = "" });
            // The postback answers with a redirect whose path puts the province ID after the two
            // zeros.
            Assert.Equal("/bl-" + bc1 + "-0-0-" + prov + "-1.html", res.Location);
            // Only gold's request is both in that province and at level 5, so each filtered list
            // counts 1 and shows it.
            foreach (var path in new[] { res.Location, "/bl-" + bc1 + "-0-0-0-0-5-1.html" })
            {
                body = b.Get(path).Body;
                Assert.Contains("<span id=\"QueryNum\">1</span>", body);
                Assert.Contains(goldTitle, body);
            }
        }
        [Fact]
        public void KeywordSearchFindsRequestsAndCountsTheSearch()
        {
            string kw = Site.Unique("泵"), related = kw + "配件", title = "求购" + kw + "一批";
            // SearchCount starts at 4, so reading 5 afterwards shows that one search adds exactly
            // one.
            int kwId = Site.Id("INSERT INTO BuyInfoKeyWords (KeyWords, SearchCount) VALUES (@p0, 4)", kw);
            // A second keyword containing kw should appear on kw's page as a related-word link.
            Site.Sql("INSERT INTO BuyInfoKeyWords (KeyWords) VALUES (@p0)", related);
            int u = Site.Member(Site.Unique("bs"), level: 3);
            int id = BuyInfo(u, title, Class1());

            var body = new Browser().Get("/bs-1-" + Kw(kw) + ".html").Body;
            Assert.Contains("<title>" + kw + "_", body);
            Assert.Contains("<span id=\"QueryNum\">1</span>", body);
            Assert.Contains("href=\"/bd-" + u + "-" + id + ".html\">" + title + "</a>", body);
            Assert.DoesNotContain("/sd-", body);
            Assert.Contains("<a href=\"bs-0-0-0-1-" + Kw(related) + ".html\">" + related + "</a>", body);
            Assert.Equal(5, Site.Sql("SELECT SearchCount FROM BuyInfoKeyWords WHERE id=@p0", kwId));

            // a member-level filter that the buyer doesn't have finds nothing; an unknown keyword finds nothing
            Assert.Contains("<span id=\"QueryNum\">0</span>", new Browser().Get("/bs-0-0-5-1-" + Kw(kw) + ".html").Body);
            body = new Browser().Get("/bs-1-" + Kw(title) + ".html").Body;
            Assert.Contains("<span id=\"QueryNum\">0</span>", body);
            Assert.DoesNotContain("/bd-" + u + "-" + id + ".html", body);
        }

        [Fact]
        public void RelatedWordAndProvinceAndCityFiltersKeepAKeywordThatBeginsWithDigits()
        {
            // The keyword starts with a digit and holds a dash, which Kw leaves unchanged, inside
            // a path whose segments are split by dashes.
            string kw = Site.Unique("3-way阀门"), related = kw + "配件";
            Site.Sql("INSERT INTO BuyInfoKeyWords (KeyWords) VALUES (@p0), (@p1)", kw, related);
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", Site.Unique("省"));
            int city = Site.Id("INSERT INTO RegionCity (RegionProvince_ID, Title) VALUES (@p0, @p1)", prov, Site.Unique("市"));
            int u = Site.Member(Site.Unique("bs"));
            Site.Sql("UPDATE CorpInfo SET RegionProvince_ID=@p1, RegionCity_ID=@p2 WHERE UserInfo_ID=@p0", u, prov, city);
            BuyInfo(u, "求购" + related, Class1());

            // the related word's link on the keyword's page, then a province, then a city
            var b = new Browser();
            string path = "/bs-0-0-0-1-" + Kw(kw) + ".html";
            // Each step starts from the path the previous one reached: null follows the related
            // link, then a province is picked, then a city with that province kept selected.
            foreach (var pick in new[] { null, new[] { "B11$ddlRegionProvince", prov.ToString(), "" }, new[] { "B11$ddlRegionCity", prov.ToString(), city.ToString() } })
            {
                var page = b.Get(path);
                // The related link's href is relative, so a leading / is added before it is
                // fetched.
                path = pick == null ? "/" + System.Text.RegularExpressions.Regex.Match(page.Body, "href=\"([^\"]+)\">" + related + "<").Groups[1].Value
                    : b.PostBack(path, page, new Dictionary<string, string> {
                        ["__EVENTTARGET"] = pick[0], ["B11$ddlRegionProvince"] = pick[1], ["B11$ddlRegionCity"] = pick[2], ["B11$ddlMemberTypeStatus"] = "" }).Location;
                var body = b.Get(path).Body;
                Assert.Contains("<title>" + related + "_", body);
                Assert.Contains("<span id=\"QueryNum\">1</span>", body);
            }
        }

        [Fact]
        public void DetailShowsContactsOnlyToMembersOfLevelThreeOrMore()
        {
            int seller = Site.Member(Site.Unique("seller"), level: 1, corpname: Site.Unique("买家公司"));
            Site.Sql("UPDATE CorpInfo SET Telephone='0571-99887766' WHERE UserInfo_ID=@p0", seller);
            string title = Site.Unique("求购电机");
            string path = "/bd-" + seller + "-" + BuyInfo(seller, title, Class1()) + ".html";

            var visitor = new Browser().Get(path).Body;
            Assert.Contains("<h1>" + title + "</h1>", visitor);
            Assert.Contains("LoginViewContact1$txtUserName", visitor);
            Assert.DoesNotContain("0571-99887766", visitor);

            // Viewers at levels 1 and 3 both log in through the form. Only level 3 or more sees
            // the phone, and lower levels get the 请升级 upgrade prompt.
            foreach (var level in new[] { 1, 3 })
            {
                string user = Site.Unique("viewer");
                Site.Member(user, level: level);
                var b = new Browser();
                var res = InlineLogin(b, path, user, "secret1");
                // A good login answers 302, and the form is gone on the next load.
                Assert.Equal(302, res.Status);
                var body = b.Get(path).Body;
                Assert.DoesNotContain("LoginViewContact1$txtUserName", body);
                Assert.Equal(level >= 3, body.Contains("0571-99887766"));
                Assert.Equal(level < 3, body.Contains("请升级"));
            }

            // a buyer under review: the page shows only the notice
            Site.Sql("UPDATE UserInfo SET InfoCheckStatus=1 WHERE id=@p0", seller);
            var review = new Browser().Get(path).Body;
            Assert.Contains("此页面信息正在审核中", review);
            Assert.DoesNotContain(title, review);
        }

        [Fact]
        public void DetailShowsRequestAndCompanyTextAsWritten()
        {
            // The names and fields mix &, quotes and angle brackets so each spot on the page can
            // be checked for HTML encoding.
            string name = Site.Unique("smith&sons");
            int buyer = Site.Member(name, corpname: "Smith & Sons \"Best\" <Co>");
            Site.Sql("UPDATE CorpInfo SET RealName='Li \"Wei\"', Address='Room 3 & 4', Url='http://www.buyer.example/?a=1&b=2', OptimizerDescription='Pumps & \"valves\"' WHERE UserInfo_ID=@p0", buyer);
            string path = "/bd-" + buyer + "-" + BuyInfo(buyer, "Need 12\" <PVC> pipes", Class1()) + ".html";
            string viewer = Site.Unique("viewer");
            Site.Member(viewer, level: 3);
            var b = new Browser();
            InlineLogin(b, path, viewer, "secret1");
            var body = b.Get(path).Body;
            Assert.Contains("<title>Need 12&quot; &lt;PVC&gt; pipes</title>", body);
            Assert.Contains("<meta name=\"description\" content=\"Pumps &amp; &quot;valves&quot;\" />", body);
            Assert.Contains("<h1>Need 12&quot; &lt;PVC&gt; pipes</h1>", body);
            // The company link's host is built from the member's user name, with & encoded inside
            // the attribute.
            Assert.Contains("<a href=\"http://" + name.Replace("&", "&amp;") + ".dordetra.com\" target=\"_blank\">Smith &amp; Sons &quot;Best&quot; &lt;Co&gt;</a>", body);
            Assert.Contains("所在地：Room 3 &amp; 4", body);
            Assert.Contains("Li &quot;Wei&quot;", body);
            Assert.Contains("<a href=\"http://www.buyer.example/?a=1&amp;b=2\" target=\"_blank\">http://www.buyer.example/?a=1&amp;b=2</a>", body);
        }

        [Fact]
        public void InlineLoginRefusesWrongAnswerOrPassword()
        {
            int seller = Site.Member(Site.Unique("seller"));
            string path = "/bd-" + seller + "-" + BuyInfo(seller, Site.Unique("求购"), Class1()) + ".html";
            string user = Site.Unique("viewer");
            Site.Member(user, level: 3);
            var b = new Browser();
            // A wrong answer brings the 答案填写错误 (wrong answer) alert and keeps the form.
            var res = InlineLogin(b, path, user, "secret1", rightAnswer: false);
            Assert.Contains("答案填写错误", res.Body);
            Assert.Contains("LoginViewContact1$txtUserName", res.Body);
            var form = b.Get(path);
            // A right answer with a wrong password brings the 用户名或者密码错误 (wrong user name or
            // password) alert.
            res = InlineLogin(b, path, user, "wrong-password", page: form);
            Assert.Contains("用户名或者密码错误", res.Body);
            // that answer served its one try: once a question with another answer is asked, the same form with the right password is refused
            for (int i = 0; i < 20 && Browser.Captcha(res) == Browser.Captcha(form); i++)
                res = InlineLogin(b, path, user, "wrong-password", page: res);
            Assert.Contains("答案填写错误", InlineLogin(b, path, user, "secret1", page: form).Body);
            Assert.Contains("LoginViewContact1$txtUserName", b.Get(path).Body);

            // A fresh form with the right answer and password redirects, and the target page shows
            // 010-1234.
            res = InlineLogin(b, path, user, "secret1");
            Assert.Equal(302, res.Status);
            Assert.Contains("010-1234", b.Get(res.Location).Body);
        }

        [Fact]
        public void SuggestionsListKeywordsWithTheirRequestCounts()
        {
            string kw = Site.Unique("suggest");
            // kw<x> has 9 searches and kw has 1. The reply lists kw<x> first with record 0, then
            // kw with record 2, for the two request titles that contain it.
            Site.Sql("INSERT INTO BuyInfoKeyWords (KeyWords, SearchCount) VALUES (@p0, 1), (@p1, 9)", kw, kw + "<x>");
            int u = Site.Member(Site.Unique("sg"));
            BuyInfo(u, "求购 " + kw + " 两批", Class1());
            BuyInfo(u, "求购" + kw, Class1());

            var res = new Browser().Get("/Include/GetBuyInfoKeyWord.aspx?KeyWord=" + kw);
            Assert.StartsWith("text/xml", res.ContentType);
            // The < and > in a word come back as &lt; and &gt; inside the XML.
            Assert.EndsWith("<xml><word record=\"0\">" + kw + "&lt;x&gt;</word><word record=\"2\">" + kw + "</word></xml>", res.Body);
            // An empty KeyWord yields an empty body.
            Assert.Equal("", new Browser().Get("/Include/GetBuyInfoKeyWord.aspx?KeyWord=").Body);
        }
    }
}
