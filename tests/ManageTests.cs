/*
 * Integration tests for the admin back end. Employees are inserted with an MD5 password hash, then
 * logged in either through the captcha form (Login) or through the query-string login that
 * LoggedIn requires to redirect to the frame page. Login takes the answer from b.CheckCode after
 * the captcha image has been fetched. The tests check the refusals, the frame pages that turn away
 * visitors without an employee session, the snapshot files that CreateHtml writes into the source
 * folder and the site then serves, the word-list generator reached with AES-encrypted credentials,
 * and logout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;

namespace Web.Tests
{
    public class ManageTests
    {
        static string Employee()
        {
            string user = Site.Unique("emp");
            // The column holds the Site.Md5 form of the password, while the forms and query
            // strings send the plain password.
            Site.Sql("INSERT INTO Employee (UserName, Password) VALUES (@p0, @p1)", user, Site.Md5("staff1"));
            return user;
        }

        /// <summary>Posts the login form with the given captcha answer, or the one read from the image when null.</summary>
        static Response Login(Browser b, string user, string pwd, string code = null)
        {
            // The page is fetched first for its form state and the image next, and the answer is
            // read only after that image request.
            var page = b.Get("/Manage/index.aspx");
            Assert.Contains("CheckCode.aspx", page.Body);
            var img = b.Get("/Manage/CheckCode.aspx");
            Assert.Equal("image/jpeg", img.ContentType.ToLower());
            string digits = b.CheckCode();
            // The value "wrong" becomes a different answer: 1234 gives 1235, and 9999 gives (9999
            // + 1) % 10000 = 0.
            if (code == "wrong") code = (int.Parse(digits) + 1) % 10000 + "";
            // A null code posts the answer read from the image; an empty string is posted as it
            // is.
            return b.PostBack("/Manage/index.aspx", page, new Dictionary<string, string> {
                ["txtUserName"] = user, ["txtPwd"] = pwd, ["checkCode"] = code ?? digits, ["BtnOK.x"] = "1", ["BtnOK.y"] = "1" });
        }

        static Browser LoggedIn(string user, string pwd = "staff1")
        {
            var b = new Browser();
            // The UserName and Pwd query parameters log in without a captcha, and the test
            // requires the redirect to the frame page.
            Assert.Equal("/Manage/Index2.aspx", b.Get("/Manage/index.aspx?UserName=" + user + "&Pwd=" + pwd).Location);
            return b;
        }

        [Fact]
        public void LogInWithCaptchaImage()
        {
            string user = Employee();
            var b = new Browser();
            var res = Login(b, user, "staff1");
            Assert.Equal(302, res.Status);
            Assert.Equal("/Manage/Index2.aspx", res.Location);
            res = b.Get("/Manage/Index2.aspx");
            Assert.Contains("后台管理", res.Body);
            Assert.Contains("src=\"Left1.aspx\"", res.Body);
            Assert.Contains("src=\"Right1.aspx\"", res.Body);
        }

        [Fact]
        public void WrongCaptchaOrPasswordIsRefused()
        {
            string user = Employee();
            var b = new Browser();
            // A wrong answer, an empty answer and a wrong password each give their own message;
            // the password failure comes back as a 200 page, not a redirect.
            Assert.Contains("验证码输入错误", Login(b, user, "staff1", "wrong").Body);
            Assert.Contains("必须输入验证码", Login(b, user, "staff1", "").Body);
            var res = Login(b, user, "wrong-password");
            Assert.Equal(200, res.Status);
            Assert.Contains("用户名或者密码错误", res.Body);
            Assert.Contains("用户名或者密码错误", b.Get("/Manage/index.aspx?UserName=" + user + "&Pwd=wrong").Body);
            // an answer serves one try: after a wrong password the same answer is refused
            var page = b.Get("/Manage/index.aspx");
            // CheckCode is called without fetching a new image, so both posts below carry the same
            // answer.
            var form = new Dictionary<string, string> { ["txtUserName"] = user, ["txtPwd"] = "wrong-password", ["checkCode"] = b.CheckCode(), ["BtnOK.x"] = "1", ["BtnOK.y"] = "1" };
            Assert.Contains("用户名或者密码错误", b.PostBack("/Manage/index.aspx", page, form).Body);
            form["txtPwd"] = "staff1";
            // The same answer with the right password is refused as a wrong captcha, and the next
            // request shows that no session was made.
            Assert.Contains("验证码输入错误", b.PostBack("/Manage/index.aspx", page, form).Body);
            Assert.Equal("/Manage/index.aspx", b.Get("/Manage/Index2.aspx").Location);
        }

        [Fact]
        public void FramesTurnAwayVisitorsWithoutAnEmployee()
        {
            var anon = new Browser();
            // Without a logged-in employee, each frame page redirects to the login page.
            foreach (var page in new[] { "/Manage/Index2.aspx", "/Manage/Left1.aspx?s1=1", "/Manage/CreateHtml.aspx" })
                Assert.Equal("/Manage/index.aspx", anon.Get(page).Location);

            var b = LoggedIn(Employee());
            // The left menu shows the snapshot entry only when s1=1 is given.
            Assert.DoesNotContain("生成静态首页", b.Get("/Manage/Left1.aspx").Body);
            var left = b.Get("/Manage/Left1.aspx?s1=1").Body;
            Assert.Contains("OpenPage('CreateHtml.aspx','1');\">生成静态首页</h3>", left);
            Assert.Equal(200, b.Get("/Manage/Right1.aspx").Status);
            Assert.Contains("btnOK3", b.Get("/Manage/CreateHtml.aspx").Body);
        }

        [Fact]
        public void BbsSnapshotIsWrittenThenServed()
        {
            // The path climbs from the test binary folder to src, where the site writes BBS.html.
            // Deleting the file first makes the 404 show that the later 200 comes from the button.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/BBS.html");
            File.Delete(file);
            Assert.Equal(404, new Browser().Get("/BBS.html").Status);
            var b = LoggedIn(Employee());
            var page = b.Get("/Manage/CreateHtml.aspx");
            Assert.Contains("社区页面 生成成功", b.PostBack("/Manage/CreateHtml.aspx", page, new Dictionary<string, string> { ["btnOK3"] = "x" }).Body);
            var res = new Browser().Get("/BBS.html");
            Assert.Equal(200, res.Status);
            Assert.Contains("action=\"BBS.shtml\" onsubmit=\"return false;\"", res.Body);
            Assert.Contains("id=\"Top1_bbsMenu\" class=\"n1 Current\"", res.Body);
            // visitors asking for the page itself still get the snapshot
            Assert.Equal("/BBS.html", new Browser().Get("/BBS.aspx").Location);
        }

        [Fact]
        public void SectionSnapshotsAreWrittenThenShown()
        {
            var b = LoggedIn(Employee());
            // Each triple holds the button, the snapshot file under src and the public page. The
            // page answers 200 even without the file, and after the post its body must contain the
            // file's trimmed text.
            foreach (var s in new[] { new[] { "btnOK", "Include/Supply/SupplyAll.shtml", "/Supply.html" }, new[] { "btnOK0", "Include/Buy/BuyAll.shtml", "/Buy.html" },
                new[] { "btnOK1", "Include/Company/CompanyAll.shtml", "/Company.html" }, new[] { "btnOK2", "Include/Info/InfoAll.shtml", "/Info.html" } })
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src", s[1]);
                File.Delete(file);
                Assert.Equal(200, new Browser().Get(s[2]).Status);
                // The finally removes the file even when the assertion fails, so the next
                // iteration and later runs start without it.
                try
                {
                    var page = b.Get("/Manage/CreateHtml.aspx");
                    b.PostBack("/Manage/CreateHtml.aspx", page, new Dictionary<string, string> { [s[0]] = "x" });
                    Assert.Contains(File.ReadAllText(file).Trim(), new Browser().Get(s[2]).Body);
                }
                finally { File.Delete(file); }
            }
        }

        [Fact]
        public void WordListIsWrittenForAnEmployeeOnly()
        {
            string user = Employee(), key = "YOUR_AES_KEY";
            // Both the user name and the password are encrypted with the same key before they go
            // into the query string.
            Func<string, string, string> run = (name, pwd) => new Browser().Get("/Manage/InfoCheckKeyWord.aspx?UserName=" +
                Common.SecurityHelper.AESEncrypt(name, key) + "&Password=" + Common.SecurityHelper.AESEncrypt(pwd, key)).Body;
            // With the table emptied, the generated script holds an empty array; the byte-order
            // mark is stripped before comparing.
            Site.Sql("DELETE FROM InfoCheckKeyWord");
            Assert.Contains("生成成功", run(user, Site.Md5("staff1")));
            Assert.StartsWith("var InfoCheckKeyWord_Array=[];", new Browser().Get("/File/InfoCheckKeyWord/InfoCheckKeyWord.js").Body.TrimStart('\uFEFF'));

            string w1 = Site.Unique("w"), w2 = Site.Unique("w");
            Site.Sql("INSERT INTO InfoCheckKeyWord (Title) VALUES (@p0), (@p1)", w1, w2);
            Assert.Contains("生成成功", run(user, Site.Md5("staff1")));
            // Two words give an array in insert order and a second variable with both words joined
            // with nothing between them.
            Assert.Equal("var InfoCheckKeyWord_Array=[\"" + w1 + "\",\"" + w2 + "\"];\nvar InfoCheckKeyWord_String=\"" + w1 + w2 + "\";",
                new Browser().Get("/File/InfoCheckKeyWord/InfoCheckKeyWord.js").Body.TrimStart('\uFEFF'));

            // A wrong hash, the plain password in place of its hash, and a missing password all
            // give the same refusal text.
            Assert.Equal("非法操作！", run(user, Site.Md5("wrong")));
            Assert.Equal("非法操作！", run(user, "staff1"));
            Assert.Equal("非法操作！", new Browser().Get("/Manage/InfoCheckKeyWord.aspx?UserName=x").Body);
        }

        [Fact]
        public void LogOutEndsTheSession()
        {
            var b = LoggedIn("admin", "admin888");
            Assert.Equal(200, b.Get("/Manage/Index2.aspx").Status);
            // Quit redirects to the site's index page, and the next frame request is sent back to
            // the login page.
            Assert.Equal("/Index.aspx", b.Get("/Manage/Quit.aspx").Location);
            Assert.Equal("/Manage/index.aspx", b.Get("/Manage/Index2.aspx").Location);
        }
    }
}
