/*
 * Drives the member pages through one Browser session per test: registration, login with a numeric
 * captcha, the redirect into the member back-office, the user-name check and log-out. Each test
 * makes its own name with Site.Unique, and Site.Member creates an account that these logins open
 * with secret1. Posts go through PostBack with the page just fetched, so they carry that page's
 * form state and question. Being signed in is detected by the user name in strong tags on the
 * register page.
 */
using System.Collections.Generic;
using Xunit;

namespace Web.Tests
{
    public class MemberTests
    {
        /// <summary>
        /// Fetches a fresh login page on each call, so every attempt gets its own question. A wrong
        /// answer is made by adding one to the right one; for example, a shown answer of 7 is sent
        /// as 8, which cannot match. The .x and .y fields are what a browser sends for a click on
        /// an image button, and they mark the post as a press of BtnOK.
        /// </summary>
        static Response Login(Browser b, string user, string pwd, bool rightAnswer = true)
        {
            var page = b.Get("/Login.aspx");
            string answer = rightAnswer ? Browser.Captcha(page) : (int.Parse(Browser.Captcha(page)) + 1).ToString();
            return b.PostBack("/Login.aspx", page, new Dictionary<string, string> {
                ["txtUserName"] = user, ["txtPwd"] = pwd, ["checkCode"] = answer, ["BtnOK.x"] = "1", ["BtnOK.y"] = "1" });
        }

        [Fact]
        public void RegisterThenLogInAndSeeNameInHeader()
        {
            var b = new Browser();
            string user = Site.Unique("reg");
            var page = b.Get("/Register.aspx");
            var res = b.PostBack("/Register.aspx", page, new Dictionary<string, string> {
                ["UserName"] = user, ["Password"] = "secret1", ["ConfirmPassword"] = "secret1", ["Corpname"] = "Reg Corp",
                ["RealName"] = "Wang", ["Telephone"] = "010-8888", ["Email"] = "a@b.c", ["QQ"] = "123",
                ["CheckCode"] = Browser.Captcha(page), ["RegOK.x"] = "1", ["RegOK.y"] = "1" });
            Assert.Contains("注册成功", res.Body);
            // The company name is stored in CorpInfo, linked to the new UserInfo row through
            // UserInfo_ID.
            Assert.Equal("Reg Corp", Site.Sql("SELECT c.Corpname FROM CorpInfo c JOIN UserInfo u ON u.id=c.UserInfo_ID WHERE u.UserName=@p0", user));

            res = Login(b, user, "secret1");
            // A successful login answers with a redirect. The failures in the next test come back
            // as 200 with a message.
            Assert.Equal(302, res.Status);
            Assert.Equal("/Manage/Customer/UserManage.aspx", res.Location);
            Assert.Contains("<strong>" + user + "</strong>", b.Get("/Register.aspx").Body);

            // the hand-off to the member back-office carries the user name and stored password
            res = b.Get("/Manage/Customer/UserManage.aspx");
            // StartsWith lets more query text follow. The Pwd value must be the MD5 of the plain
            // password, not the password itself.
            Assert.StartsWith("http://127.0.0.1:6021/Index.aspx?UserName=" + user + "&Pwd=" + Site.Md5("secret1"), res.Location);
        }

        [Fact]
        public void WrongCaptchaOrPasswordIsRefused()
        {
            string user = Site.Unique("cap");
            Site.Member(user);
            var b = new Browser();
            var res = Login(b, user, "secret1", rightAnswer: false);
            Assert.Equal(200, res.Status);
            Assert.Contains("答案填写错误", res.Body);
            res = Login(b, user, "wrong-password");
            Assert.Contains("用户名或者密码错误", res.Body);
            Assert.DoesNotContain("<strong>" + user, b.Get("/Register.aspx").Body);
        }

        [Fact]
        public void CaptchaAnswerServesOneTry()
        {
            string user = Site.Unique("once");
            Site.Member(user);
            var b = new Browser();
            var page = b.Get("/Login.aspx");
            string first = Browser.Captcha(page);
            var fields = new Dictionary<string, string> { ["txtUserName"] = user, ["txtPwd"] = "wrong-password", ["checkCode"] = first, ["BtnOK.x"] = "1", ["BtnOK.y"] = "1" };
            // The right answer with a wrong password uses up this question without signing in.
            var res = b.PostBack("/Login.aspx", page, fields);
            Assert.Contains("用户名或者密码错误", res.Body);
            // each try asks a new question (one with another answer is awaited)
            for (int i = 0; i < 20 && Browser.Captcha(res) == first; i++)
                res = b.PostBack("/Login.aspx", res, fields);
            // the first form with its answer is not taken again; the question now shown is
            fields["txtPwd"] = "secret1";
            // The first page is posted again with the answer that was right for it, and it is
            // refused. So the answer is checked against the latest question, not the one in the
            // posted form.
            res = b.PostBack("/Login.aspx", page, fields);
            Assert.Contains("答案填写错误", res.Body);
            fields["checkCode"] = Browser.Captcha(res);
            Assert.Equal(302, b.PostBack("/Login.aspx", res, fields).Status);
        }

        [Fact]
        public void RegisterRefusesWrongAnswerAndTakenName()
        {
            string user = Site.Unique("dup");
            Site.Member(user);
            var b = new Browser();
            var page = b.Get("/Register.aspx");
            var fields = new Dictionary<string, string> {
                ["UserName"] = user, ["Password"] = "secret1", ["ConfirmPassword"] = "secret1", ["Corpname"] = "Dup Corp",
                ["Telephone"] = "1", ["Email"] = "d@e.f", ["CheckCode"] = (int.Parse(Browser.Captcha(page)) + 1).ToString(), ["RegOK.x"] = "1", ["RegOK.y"] = "1" };
            Assert.Contains("验证码不正确", b.PostBack("/Register.aspx", page, fields).Body);
            // The same page's answer is now sent. The reply must be the taken-name message rather
            // than the captcha one.
            fields["CheckCode"] = Browser.Captcha(page);
            Assert.Contains("用户名已存在", b.PostBack("/Register.aspx", page, fields).Body);
        }

        [Fact]
        public void UserNameCheckAnswersTakenOrFree()
        {
            string user = Site.Unique("chk");
            Site.Member(user);
            var b = new Browser();
            // This is a plain post with no page state. The body is just 1 for the taken name and 0
            // for the same name with x appended.
            Assert.Equal("1", b.Post("/Register.aspx", new Dictionary<string, string> { ["Register_CheckUserName"] = user }).Body);
            Assert.Equal("0", b.Post("/Register.aspx", new Dictionary<string, string> { ["Register_CheckUserName"] = user + "x" }).Body);
        }

        [Fact]
        public void LogOutEndsTheSession()
        {
            string user = Site.Unique("out");
            Site.Member(user);
            var b = new Browser();
            Login(b, user, "secret1");
            Assert.Contains("<strong>" + user + "</strong>", b.Get("/Register.aspx").Body);
            var res = b.Get("/Exit.aspx");
            // Exit.aspx redirects to the login page. The checks after it confirm that both the
            // header and the back-office hand-off now see a signed-out visitor.
            Assert.Equal("/Login.aspx", res.Location);
            Assert.DoesNotContain("<strong>" + user, b.Get("/Register.aspx").Body);
            // the member hand-off now sends the visitor to log in
            Assert.Equal("/Login.aspx", b.Get("/Manage/Customer/UserManage.aspx").Location);
        }
    }
}
