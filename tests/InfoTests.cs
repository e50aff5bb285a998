/*
 * Integration tests for the news section. Helpers seed an industry chain and articles, then each
 * test requests list, search, detail or review pages, or the keyword XML endpoints, and checks the
 * HTML along with counters stored in the database. Industry returns the ids of a three-level chain
 * in which each level points at its parent. Article inserts an Info row with an age in minutes, so
 * the tests control the date order of articles on pages. The review tests log in through the
 * review box on an article page and keep using the same Browser, so the session from that login
 * carries into the review posts. Several tests store text containing &, quotes and angle brackets
 * to check that it comes back encoded for HTML, JavaScript or XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Xml;
using Xunit;

namespace Web.Tests
{
    public class InfoTests
    {
        /// <summary>An industry chain level 1 > 2 > 3; returns the three ids.</summary>
        static int[] Industry()
        {
            int bc1 = Site.Id("INSERT INTO BusinessClass1 (Title) VALUES (@p0)", Site.Unique("行业"));
            int bc2 = Site.Id("INSERT INTO BusinessClass2 (BusinessClass1_ID, Title) VALUES (@p0, @p1)", bc1, Site.Unique("二级"));
            int bc3 = Site.Id("INSERT INTO BusinessClass3 (BusinessClass2_ID, Title) VALUES (@p0, @p1)", bc2, Site.Unique("三级"));
            return new[] { bc1, bc2, bc3 };
        }

        /// <summary>
        /// When bc is omitted all three category columns are stored as 0. minutesAgo moves AddDate
        /// back through the PostgreSQL make_interval function, so a smaller value makes a newer
        /// article.
        /// </summary>
        static int Article(int user, string title, string content = "正文", int infoClass = 0, int[] bc = null, int minutesAgo = 0) =>
            Site.Id("INSERT INTO Info (UserInfo_ID, Title, Content, InfoClass, BusinessClass1_ID, BusinessClass2_ID, BusinessClass3_ID, AddDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, now() - make_interval(mins => @p7))",
                user, title, content, infoClass, bc?[0] ?? 0, bc?[1] ?? 0, bc?[2] ?? 0, minutesAgo);

        [Fact]
        public void SectionHomeAndIndustryPageShowTheirColumns()
        {
            int[] bc = Industry();
            string head = Site.Unique("头条"), trade = Site.Unique("行业要闻");
            // The two column rows go to different column class ids: the first has OrderNum -1 and
            // no industry, the second is tied to the new industry.
            Site.Sql("INSERT INTO WebColumnsInfo (WebColumnsClass2_ID, Title, Url, OrderNum) VALUES (11, @p0, '/h', -1)", head);
            Site.Sql("INSERT INTO WebColumnsInfo (WebColumnsClass2_ID, BusinessClass1_ID, Title, Url) VALUES (54, @p0, @p1, '/t')", bc[0], trade);
            var b = new Browser();

            Assert.Contains("class=\"n1 Current\"><a href=\"/Info.html\"", b.Get("/Info.html").Body);
            // The live section page and its snapshot source must both show the headline and link
            // to the new industry's page.
            foreach (string page in new[] { "/Infos.aspx", "/Include/Info/InfoAll.aspx" })
            {
                string body = b.Get(page).Body;
                Assert.Contains(head, body);
                Assert.Contains("/InfoTrade_Class1.aspx?BusinessClass1_ID=" + bc[0], body);
            }

            // The industry page shows the industry-bound column and links its level-2 list in the
            // il-0-<level2>-1 form.
            string industry = b.Get("/InfoTrade_Class1.aspx?BusinessClass1_ID=" + bc[0]).Body;
            Assert.Contains(trade, industry);
            Assert.Contains("il-0-" + bc[1] + "-1.html", industry);
            Assert.DoesNotContain("条资讯", industry);   // the total is hidden on the industry page
        }

        [Fact]
        public void ListFiltersByIndustryAndTabAndPages()
        {
            int[] bc = Industry();
            string t = Site.Unique("tab");
            // Article i is i minutes old, so 1 is newest and 12 oldest; a single tab-3 article
            // under the same industry must stay out of the tab-2 list.
            for (int i = 1; i <= 12; i++) Article(241, t + "-" + i + "-", infoClass: 2, bc: bc, minutesAgo: i);
            Article(241, t + "-other-", infoClass: 3, bc: bc);
            var b = new Browser();

            // a level-2 category finds its level-1 parent; tab 2 is marked and counted
            string page1 = b.Get("/il-0-" + bc[1] + "-0-2-1.html").Body;
            Assert.Contains("id=\"InfoClassLi2\" class=\"dq\"", page1);
            Assert.Contains("共 12 条资讯", page1);
            Assert.Contains(t + "-1-", page1);
            // Page one holds the ten newest, 1 to 10, and pushes 11 and 12 to page two.
            Assert.Contains(t + "-10-", page1);
            Assert.DoesNotContain(t + "-11-", page1);
            Assert.DoesNotContain(t + "-other-", page1);
            // The next-page link keeps the category and tab segments and changes only the last
            // number.
            Assert.Contains("href=\"/il-0-" + bc[1] + "-0-2-2.html\"", page1);

            string page2 = b.Get("/il-0-" + bc[1] + "-0-2-2.html").Body;
            Assert.Contains(t + "-11-", page2);
            Assert.Contains(t + "-12-", page2);
            Assert.DoesNotContain(t + "-10-", page2);

            // no tab: every article of the industry
            Assert.Contains("共 13 条资讯", b.Get("/il-" + bc[0] + "-1.html").Body);
        }

        [Fact]
        public void SearchFindsArticlesOfAKnownKeywordOnly()
        {
            string kw = Site.Unique("资讯词");
            int kwId = Site.Id("INSERT INTO InfoKeyWords (KeyWords) VALUES (@p0)", kw);
            // Only the first title contains the registered keyword, so the search must list one
            // article and raise SearchCount to 1.
            Article(241, "关于" + kw + "的报道");
            Article(241, "别的报道" + Site.Unique("x"));
            var b = new Browser();

            // The keyword is encoded the same way the company tests' Kw does it, with $ in place
            // of %.
            string body = b.Get("/is-1-" + HttpUtility.UrlEncode(kw, Encoding.UTF8).Replace("%", "$") + ".html").Body;
            Assert.Contains("关于" + kw + "的报道", body);
            Assert.Contains("共找到 1 条资讯", body);
            Assert.DoesNotContain("别的报道", body);
            Assert.Equal(1, Convert.ToInt32(Site.Sql("SELECT SearchCount FROM InfoKeyWords WHERE id=@p0", kwId)));

            // a keyword not in the keyword table gives no results
            string unknown = Site.Unique("无此词");
            // This title contains the unregistered word, yet the search page must not list it.
            Article(241, "含" + unknown);
            Assert.DoesNotContain("含" + unknown, b.Get("/is-1-" + HttpUtility.UrlEncode(unknown, Encoding.UTF8).Replace("%", "$") + ".html").Body);
        }

        [Fact]
        public void DetailCountsViewsAndServesSubPages()
        {
            int[] bc = Industry();
            int user = Site.Member(Site.Unique("author"));
            // The detail page splits the content on the @page@ marker: page 1 shows the text
            // before it and the -2 URL shows the text after it.
            int id = Article(user, Site.Unique("多页"), "第一页文字@page@第二页文字", bc: bc);
            var b = new Browser();

            string p1 = b.Get("/id-" + user + "-" + id + ".html").Body;
            Assert.Contains("第一页文字", p1);
            Assert.DoesNotContain("第二页文字", p1);
            Assert.Contains("id-" + user + "-" + id + "-2.html", p1);
            Assert.Contains("il-0-0-" + bc[2] + "-1.html", p1);   // third breadcrumb level

            string p2 = b.Get("/id-" + user + "-" + id + "-2.html").Body;
            Assert.Contains("第二页文字", p2);
            Assert.DoesNotContain("第一页文字", p2);
            // Each of the two page views added one to ViewsCount.
            Assert.Equal(2, Convert.ToInt32(Site.Sql("SELECT ViewsCount FROM Info WHERE id=@p0", id)));

            // the article belongs to its author: another member id finds nothing and counts nothing
            Assert.DoesNotContain("第一页文字", b.Get("/id-" + (user + 100000) + "-" + id + ".html").Body);
            // After the request with a different member id the count is still 2, so a view counts
            // only when the member id in the URL matches the article's owner.
            Assert.Equal(2, Convert.ToInt32(Site.Sql("SELECT ViewsCount FROM Info WHERE id=@p0", id)));
        }

        [Fact]
        public void ReviewsListMasksIpAndPages()
        {
            int id = Article(241, Site.Unique("评论页"));
            // Review i comes from 10.20.30.i and is i minutes old, so reviews 1 to 10 fill page
            // one and review 11, the oldest, moves to page two.
            for (int i = 1; i <= 11; i++)
                Site.Sql("INSERT INTO InfoReviews (Info_ID, Corpname, IPAddress, Content, AddDate) VALUES (@p0, 'C', @p1, @p2, now() - make_interval(mins => @p3))",
                    id, "10.20.30." + i, "评论内容" + i + "号", i);
            var b = new Browser();

            string page1 = b.Get("/ir-241-" + id + ".html").Body;
            // Addresses are shown with their last two octets replaced by *, and the full address
            // never appears.
            Assert.Contains("(10.20.*.*)", page1);
            Assert.DoesNotContain("10.20.30.", page1);
            Assert.Contains("评论内容10号", page1);
            Assert.DoesNotContain("评论内容11号", page1);
            Assert.Contains("评论内容11号", b.Get("/ir-241-" + id + "-2.html").Body);
        }

        [Fact]
        public void ReviewerCompanyShowsAsWritten()
        {
            string name = Site.Unique("smith&sons");
            int user = Site.Member(name, level: 2);
            string title = Site.Unique("评论 & 回复");
            int id = Article(241, title);
            // ReplyUserInfo_ID ties the review to the level-2 member; the link is built from that
            // member's user name, with & encoded, while the stored Corpname is shown as its link
            // text, fully HTML-encoded.
            Site.Sql("INSERT INTO InfoReviews (Info_ID, ReplyUserInfo_ID, Corpname, IPAddress, Content) VALUES (@p0, @p1, 'Smith & Sons \"Best\" <Co>', '10.1.2.3', 'ok')", id, user);
            var body = new Browser().Get("/ir-241-" + id + ".html").Body;
            Assert.Contains("<a href=\"http://" + name.Replace("&", "&amp;") + ".dordetra.com\" target=\"_blank\">Smith &amp; Sons &quot;Best&quot; &lt;Co&gt;</a>", body);
            // the article's title too, here and on the article itself
            Assert.Contains(title.Replace("&", "&amp;") + "</", body);
            Assert.Contains(title.Replace("&", "&amp;") + "</", new Browser().Get("/id-241-" + id + ".html").Body);
        }

        /// <summary>
        /// Fetches the article page for its form state, then posts the login fields with
        /// image-button coordinates, the way ASP.NET reports a click on an image button. The
        /// response is returned unread so the caller can check the redirect.
        /// </summary>
        static Response LogInThroughReviewBox(Browser b, string url, string user)
        {
            var page = b.Get(url);
            return b.PostBack(url, page, new Dictionary<string, string> {
                ["ReviewInfo1$txtUserName"] = user, ["ReviewInfo1$txtPwd"] = "secret1", ["ReviewInfo1$BtnLogin.x"] = "1", ["ReviewInfo1$BtnLogin.y"] = "1" });
        }

        /// <summary>
        /// Fetches a fresh copy of the page before each post, so every review post carries current
        /// form state.
        /// </summary>
        static Response PostReview(Browser b, string url, string text) =>
            b.PostBack(url, b.Get(url), new Dictionary<string, string> { ["ReviewInfo1$ReContent"] = text, ["ReviewInfo1$BtnRe.x"] = "1", ["ReviewInfo1$BtnRe.y"] = "1" });

        [Fact]
        public void LevelTwoMemberReviewsLevelOneIsRefused()
        {
            int id = Article(241, Site.Unique("可评论"));
            string url = "/id-241-" + id + ".html";
            string user = Site.Unique("rev2");
            Site.Member(user, level: 2, corpname: user + " 公司");
            var b = new Browser();

            var res = LogInThroughReviewBox(b, url, user);
            // A successful login answers 302 back to the same article.
            Assert.Equal(302, res.Status);
            Assert.EndsWith("id-241-" + id + ".html", res.Location);
            Assert.DoesNotContain("ReviewInfo1$txtUserName", b.Get(url).Body);   // login row hidden once logged in

            // Empty content is refused with a prompt. Accepted content is stored HTML-encoded, as
            // the lookup on &lt;b&gt; proves, with the member's company name filled in and
            // DiscussCount raised to 1.
            Assert.Contains("请先输入评论内容", PostReview(b, url, "").Body);
            Assert.Contains("评论成功", PostReview(b, url, "写得好<b>").Body);
            Assert.Equal(user + " 公司", Site.Sql("SELECT Corpname FROM InfoReviews WHERE Info_ID=@p0 AND Content='写得好&lt;b&gt;'", id));
            Assert.Equal(1, Convert.ToInt32(Site.Sql("SELECT DiscussCount FROM Info WHERE id=@p0", id)));

            string user1 = Site.Unique("rev1");
            Site.Member(user1, level: 1);
            var b1 = new Browser();
            LogInThroughReviewBox(b1, url, user1);
            // A level-1 member and an anonymous visitor are each refused with their own message,
            // and neither the review count nor DiscussCount moves.
            Assert.Contains("普通用户暂时不允许评论", PostReview(b1, url, "我也评论").Body);
            Assert.Contains("请先登录", PostReview(new Browser(), url, "游客评论").Body);
            Assert.Equal(1, Convert.ToInt32(Site.Sql("SELECT count(*) FROM InfoReviews WHERE Info_ID=@p0", id)));
            Assert.Equal(1, Convert.ToInt32(Site.Sql("SELECT DiscussCount FROM Info WHERE id=@p0", id)));
        }

        [Fact]
        public void ColumnTitlesAndBannersShowStoredTextLiterally()
        {
            // The title holds &, quotes and angle brackets, and the link holds & and quotes, so
            // the expected markup uses an attribute-encoded href and fully HTML-encoded text; the
            // row is inserted with OrderNum -100.
            string title = Site.Unique("Smith & Sons \"Best\" <Co>"), link = "http://example.com/?a=" + Site.Unique("n") + "&b=\"2\"";
            Site.Sql("INSERT INTO WebColumnsInfo (WebColumnsClass2_ID, Title, Url, OrderNum) VALUES (45, @p0, @p1, -100)", title, link);
            Assert.Contains("<h4><a href=\"" + HttpUtility.HtmlAttributeEncode(link) + "\" target=\"_blank\">Smith &amp; Sons &quot;Best&quot; &lt;Co&gt;", new Browser().Get("/Infos.aspx").Body);

            // the industry page's banner (ads column 41): one banner, with no end date, links to its stored address
            Site.Sql("INSERT INTO AdsColumnsClass2 (id, Title, Width, Height) VALUES (41, 'banner', 300, 100) ON CONFLICT DO NOTHING");
            // Emptying column 41 first leaves one banner, which is rendered as a single linked
            // image; ON CONFLICT DO NOTHING above lets the column row already exist.
            Site.Sql("DELETE FROM AdsColumnsInfo WHERE AdsColumnsClass2_ID=41");
            Site.Sql("INSERT INTO AdsColumnsInfo (AdsColumnsClass2_ID, Title, Url, FileName, OrderNum) VALUES (41, @p0, @p1, 'a.jpg', 1)", title, link);
            string page = "/InfoTrade_Class1.aspx?BusinessClass1_ID=" + Industry()[0];
            Assert.Contains("<a href=\"" + HttpUtility.HtmlAttributeEncode(link) + "\" target=\"_blank\" ><img border=\"0\" src=\"/File/AdsColumnsInfo/a.jpg\"", new Browser().Get(page).Body);

            // more banners make a slideshow that skips the expired one and keeps the titles whole
            Site.Sql("INSERT INTO AdsColumnsInfo (AdsColumnsClass2_ID, Title, Url, FileName, EndDate, OrderNum) VALUES (41, 'old', 'o.html', 'old.jpg', now() - interval '1 day', 2), (41, 'next', 'n.html', 'c.jpg', now() + interval '1 day', 3)");
            // With three banners, one of them expired a day ago, the page emits JavaScript arrays
            // instead. The kept title is JavaScript-string-encoded, the future-dated banner's
            // image sits in slot 2, and the expired image is absent.
            string body = new Browser().Get(page).Body;
            Assert.Contains("text_457683233[1]=\"" + HttpUtility.JavaScriptStringEncode(title) + "\";", body);
            Assert.Contains("imag_457683233[2]=\"/File/AdsColumnsInfo/c.jpg\";", body);
            Assert.DoesNotContain("old.jpg", body);
            // Titles go through escape() before they are joined with |, so the characters inside a
            // title stay whole in the joined string.
            Assert.Contains("texts_457683233+(\"|\"+escape(text_457683233[i]))", body);
        }

        [Fact]
        public void KeywordSuggestionsAreEscapedXml()
        {
            string p = Site.Unique("sug");
            // Two info keywords start with the prefix, one holding & and one holding angle
            // brackets, and a third only contains it; the article title contains only the &-word.
            Site.Sql("INSERT INTO InfoKeyWords (KeyWords) VALUES (@p0), (@p1), (@p2)", p + "A&B", p + "<x>", "x" + p);
            Site.Sql("INSERT INTO BBSKeyWords (KeyWords) VALUES (@p0)", p + "论坛");
            Article(241, "Smith " + p + "A&B news");
            var b = new Browser();

            var info = b.Get("/Include/GetInfoKeyWord.aspx?KeyWord=" + p);
            Assert.StartsWith("text/xml", info.ContentType);
            var doc = new XmlDocument();
            // LoadXml throws when & or < is unescaped, so parsing the answer is itself the check
            // on encoding.
            doc.LoadXml(info.Body);
            var words = doc.SelectNodes("/xml/word");
            Assert.Equal(2, words.Count);
            Assert.Contains(p + "A&B", new[] { words[0].InnerText, words[1].InnerText });
            // each word carries the number of articles its search finds
            foreach (XmlElement w in words)
                Assert.Equal(w.InnerText == p + "A&B" ? "1" : "0", w.GetAttribute("record"));

            // The forum endpoint answers from its own keyword table: it returns only the forum
            // word, with record 0.
            doc.LoadXml(b.Get("/Include/GetBBSKeyWord.aspx?KeyWord=" + p).Body);
            Assert.Equal(p + "论坛", doc.SelectSingleNode("/xml/word").InnerText);
            Assert.Equal("0", ((XmlElement)doc.SelectSingleNode("/xml/word")).GetAttribute("record"));
        }
    }
}
