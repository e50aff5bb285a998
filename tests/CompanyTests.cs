/*
 * Integration tests for the company section. Each test seeds database rows through Site.Sql,
 * Site.Id and Site.Member, then fetches pages or posts forms with Browser and checks the HTML,
 * headers and XML that come back. Corp is the shared seeding step: it creates a member, then
 * rewrites that member's CorpInfo row with category and region ids. Found reads the total-count
 * number out of a page, and Rows counts the listed entries, so list and search tests can check the
 * total and the page size separately. Kw builds the keyword segment of search URLs in the form the
 * pages emit, so links read from a page match URLs built here.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using Xunit;

namespace Web.Tests
{
    public class CompanyTests
    {
        /// <summary>A member whose company is in the given category and region; returns the user name.</summary>
        static string Corp(string corpname, int level = 1, int bc1 = 0, int bc2 = 0, int province = 0, int city = 0)
        {
            // Site.Member gives the numeric id the UPDATE filters on, so the category and region
            // columns are set only after the member exists; zero defaults are written into those
            // columns as they are.
            string user = Site.Unique("co");
            int id = Site.Member(user, level: level, corpname: corpname);
            Site.Sql("UPDATE CorpInfo SET BusinessClass1_ID=@p1, BusinessClass2_ID=@p2, RegionProvince_ID=@p3, RegionCity_ID=@p4 WHERE UserInfo_ID=@p0", id, bc1, bc2, province, city);
            return user;
        }

        /// <summary>
        /// Reads the number after the total-count phrase; if the phrase is missing, the group value
        /// is empty and int.Parse throws, so the test fails instead of reading zero.
        /// </summary>
        static int Found(Response r) => int.Parse(Regex.Match(r.Body, @"共找到 (\d+) 家").Groups[1].Value);

        /// <summary>
        /// Counts occurrences of the DivProductStyle marker, one per listed company, which is how
        /// the page-size checks are made (10 on a first page, 1 on the next).
        /// </summary>
        static int Rows(Response r) => Regex.Matches(r.Body, "DivProductStyle").Count;

        /// <summary>A keyword as the search links carry it.</summary>
        static string Kw(string keyword) => HttpUtility.UrlEncode(keyword, Encoding.UTF8).Replace("%", "$");

        [Fact]
        public void SectionHomeLinksIndustriesAndProvinces()
        {
            // The industry is stored with Url '0-77' under a new second-level web category; the
            // test expects its link to be cl- plus that Url plus -1.html.
            string industry = Site.Unique("行业"), province = Site.Unique("省");
            int wb2 = Site.Id("INSERT INTO WebBusinessClass2 (WebBusinessClass1_ID, Title) VALUES (1, @p0)", Site.Unique("大类"));
            Site.Sql("INSERT INTO WebBusinessClass3 (WebBusinessClass2_ID, Title, Url) VALUES (@p0, @p1, '0-77')", wb2, industry);
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", province);
            // the live home and the page the admin snapshots render the same blocks
            foreach (var path in new[] { "/Companys.aspx", "/Include/Company/CompanyAll.aspx" })
            {
                // Both the live page and the snapshot source must link the industry and the
                // province, with the province id in the fifth segment of the cl- path.
                var body = new Browser().Get(path).Body;
                Assert.Contains("<a href=\"cl-0-77-1.html\">" + industry + "</a>", body);
                Assert.Contains("<a href=\"cl-0-0-0-" + prov + "-1.html\">" + province + "</a>", body);
            }
            // /Company.html must answer 200 and mark the current menu item with n2Current.
            var home = new Browser().Get("/Company.html");
            Assert.Equal(200, home.Status);
            Assert.Contains("n2Current", home.Body);
        }

        [Fact]
        public void HeaderHasKeywordBoxAndTheSectionsSuggestionPage()
        {
            var body = new Browser().Get("/Company.html").Body;
            // The hidden field names GetCompanyInfoKeyWord, the suggestion endpoint that the other
            // tests fetch under /Include.
            Assert.Contains("<input id=\"keyword\" list=\"keywordList\"", body);
            Assert.Contains("<input id=\"jqkeywordUrl\" value=\"GetCompanyInfoKeyWord\" type=\"hidden\"/>", body);
        }

        [Fact]
        public void PagesAndXmlAnswersSayUtf8()
        {
            Assert.Equal("text/html; charset=utf-8", new Browser().Get("/Company.html").ContentType);
            Assert.Equal("text/xml; charset=utf-8", new Browser().Get("/Include/GetCompanyInfoKeyWord.aspx?KeyWord=a").ContentType);
        }

        [Fact]
        public void ListsShowCompaniesByCategoryRegionAndLevel()
        {
            string u = Site.Unique("");
            int bc1 = Site.Id("INSERT INTO BusinessClass1 (Title) VALUES (@p0)", "类一" + u);
            int bc2 = Site.Id("INSERT INTO BusinessClass2 (BusinessClass1_ID, Title) VALUES (@p0, @p1)", bc1, "类二" + u);
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", "省" + u);
            int city = Site.Id("INSERT INTO RegionCity (RegionProvince_ID, Title) VALUES (@p0, @p1)", prov, "市" + u);
            // Both companies share the level-1 category and the province; only Alpha has the
            // level-2 category and the city, and Alpha is level 3 while Beta is level 1.
            string a = Corp("Alpha " + u, 3, bc1, bc2, prov, city), b = Corp("Beta " + u, 1, bc1, 0, prov);
            // The Domain row is found through the user name, so it attaches to the member Corp
            // just created.
            Site.Sql("INSERT INTO Domain (UserInfo_ID, DomainName) SELECT id, @p1 FROM UserInfo WHERE UserName=@p0", a, a + ".example");
            var b1 = new Browser();

            var res = b1.Get("/cl-" + bc1 + "-1.html");
            Assert.Equal(2, Found(res));
            Assert.Contains("Alpha " + u, res.Body);
            // a member's site: its own domain from level 2 up, else its sub-domain
            Assert.Contains("href=\"http://www." + a + ".example\"", res.Body);
            // Beta, at level 1 and with no Domain row, is linked by the sub-domain form of its
            // user name.
            Assert.Contains("href=\"http://" + b + ".dordetra.example\"", res.Body);
            Assert.Contains("<a href=\"cl-0-" + bc2 + "-1.html\">类二" + u + "</a>", res.Body);
            Assert.Contains("类一" + u + "_", res.Body);

            // A level-2 category in the second segment narrows the list to Alpha alone.
            res = b1.Get("/cl-0-" + bc2 + "-1.html");
            Assert.Equal(1, Found(res));
            Assert.DoesNotContain("Beta " + u, res.Body);

            // The province id in the fifth segment lists both companies, giving two rows and two
            // found.
            res = b1.Get("/cl-0-0-0-" + prov + "-1.html");
            Assert.Equal(2, Found(res));
            Assert.Equal(2, Rows(res));
            Assert.Contains("Beta " + u, res.Body);
            Assert.Contains(">省" + u + "</a>", res.Body);

            Assert.Equal(1, Found(b1.Get("/cl-0-0-0-" + prov + "-" + city + "-1.html")));
            // Setting the seventh segment to 1 leaves one row, Beta, the level-1 member.
            res = b1.Get("/cl-0-0-0-" + prov + "-0-1-1.html");
            Assert.Equal(1, Rows(res));
            Assert.Contains("Beta " + u, res.Body);
        }

        [Fact]
        public void KeywordSearchFindsCompaniesAndPagesAsCompanySearch()
        {
            string kw = Site.Unique("机械");
            int kwId = Site.Id("INSERT INTO CorpInfoKeyWords (KeyWords) VALUES (@p0)", kw);
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", Site.Unique("省"));
            // Ten companies have names containing the keyword, one more is level 5 in a new
            // province, and one does not contain it, so the search should find eleven.
            for (int i = 0; i < 10; i++) Corp("Trade " + kw + " " + i);
            Corp(kw + " Gold", 5, province: prov);
            Corp("Other Co " + Site.Unique(""));
            var b = new Browser();

            var res = b.Get("/cs-1-" + Kw(kw) + ".html");
            // Eleven found but ten rows, so a search page holds ten companies and the eleventh
            // goes to page 2.
            Assert.Equal(11, Found(res));
            Assert.Equal(10, Rows(res));
            Assert.Contains("<title>" + kw + "_", res.Body);
            // The page-2 link uses the longer cs-0-0-0-2 form, with the page number in the fifth
            // segment.
            string page2 = "/cs-0-0-0-2-" + Kw(kw) + ".html";
            Assert.Contains("href=\"" + page2 + "\"", res.Body);

            res = b.Get(page2);
            Assert.Equal(1, Rows(res));
            Assert.Contains("n2Current", res.Body);
            // Two search page views leave SearchCount at 2, so each view of a registered keyword
            // counts once.
            Assert.Equal(2, Site.Sql("SELECT SearchCount FROM CorpInfoKeyWords WHERE id=@p0", kwId));

            // A province id in the second segment narrows the results to the level-5 company in
            // that province.
            res = b.Get("/cs-" + prov + "-1-" + Kw(kw) + ".html");
            Assert.Equal(1, Found(res));
            Assert.Contains(kw + " Gold", res.Body);
            // a keyword nobody registered finds nothing, even where company names contain it
            res = b.Get("/cs-1-" + Kw(kw.Substring(0, kw.Length - 1)) + ".html");
            Assert.Equal(0, Found(res));
            Assert.Equal(0, Rows(res));
        }

        [Fact]
        public void SearchProvinceAndCityFiltersKeepAKeywordThatBeginsWithDigits()
        {
            // The keyword begins with a digit and a dash, the same characters the URL uses as
            // separators, and it must survive the redirects that the filter lists produce.
            string kw = Site.Unique("3-way阀门");
            Site.Sql("INSERT INTO CorpInfoKeyWords (KeyWords) VALUES (@p0)", kw);
            int prov = Site.Id("INSERT INTO RegionProvince (Title) VALUES (@p0)", Site.Unique("省"));
            int city = Site.Id("INSERT INTO RegionCity (RegionProvince_ID, Title) VALUES (@p0, @p1)", prov, Site.Unique("市"));
            Corp(kw + " Co", province: prov, city: city);

            var b = new Browser();
            string path = "/cs-0-0-0-1-" + Kw(kw) + ".html";
            // Each pick posts the form as if the province list and then the city list raised the
            // postback; the redirect Location of one step becomes the path of the next, so the
            // filters stack.
            foreach (var pick in new[] { new[] { "B11$ddlRegionProvince", prov.ToString(), "" }, new[] { "B11$ddlRegionCity", prov.ToString(), city.ToString() } })
            {
                var res = b.PostBack(path, b.Get(path), new System.Collections.Generic.Dictionary<string, string> {
                    ["__EVENTTARGET"] = pick[0], ["B11$ddlRegionProvince"] = pick[1], ["B11$ddlRegionCity"] = pick[2], ["B11$ddlMemberTypeStatus"] = "" });
                path = res.Location;
                res = b.Get(path);
                Assert.Contains("<title>" + kw + "_", res.Body);
                Assert.Equal(1, Found(res));
            }
        }

        [Fact]
        public void SuggestionsListKeywordsStartingWithTheInput()
        {
            string kw = Site.Unique("sug");
            // Two words start with the input and one only contains it; only the two must come
            // back, sorted here because their order is not checked.
            foreach (var w in new[] { kw + "a", kw + "b", "x" + kw })
                Site.Sql("INSERT INTO CorpInfoKeyWords (KeyWords) VALUES (@p0)", w);
            // Only the a-word appears in a company name, so its record count is 1 and the b-word's
            // is 0.
            Corp("Smith " + kw + "a Co.");
            var res = new Browser().Get("/Include/GetCompanyInfoKeyWord.aspx?KeyWord=" + kw);
            Assert.StartsWith("text/xml", res.ContentType);
            var words = XDocument.Parse(res.Body.Trim()).Root.Elements("word").OrderBy(e => e.Value).ToArray();
            Assert.Equal(new[] { kw + "a", kw + "b" }, words.Select(e => e.Value));
            // each word carries the number of companies its search finds
            Assert.Equal(new[] { "1", "0" }, words.Select(e => (string)e.Attribute("record")));
            // Without a KeyWord parameter the answer body is empty.
            Assert.Equal("", new Browser().Get("/Include/GetCompanyInfoKeyWord.aspx").Body);
        }
    }
}
