/*
 * Test helpers for the xUnit tests. Site reads the running site's address and its PostgreSQL
 * database, where tests seed rows with Sql, Id and Member before browsing. Browser sends HTTP
 * requests through one cookie container per instance, so each Browser is one session, and returns
 * every answer as a Response, including error statuses and redirects. PostBack replays a WebForms
 * page's hidden fields, and CheckCode reads the captcha image by redrawing candidate digits and
 * comparing pixels. The assembly attribute makes xUnit run test collections one after another, so
 * seeded rows and the static counter behind Unique are not used by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Web.Tests
{
    /// <summary>The started site (run.sh test sets SITE_URL and DB) and its database.</summary>
    public static class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://localhost:8080";
        static readonly string Conn = Environment.GetEnvironmentVariable("DB") ?? "Host=127.0.0.1;Port=55432;Database=portal;Username=postgres";

        /// <summary>Runs SQL with @p0, @p1 ... and returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] args)
        {
            // Each call opens and disposes its own connection, so no transaction spans calls and
            // each statement commits on its own.
            using (var conn = new NpgsqlConnection(Conn))
            {
                conn.Open();
                var cmd = new NpgsqlCommand(sql, conn);
                // Arguments bind by position to @p0, @p1 and so on, and a null argument is sent as
                // DBNull so it reaches the database as SQL NULL.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                // ExecuteScalar gives null when the statement returns no rows, as with a plain
                // UPDATE or an INSERT without RETURNING.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Only for statement text without its own RETURNING clause, because one is appended here;
        /// if no row comes back, Convert.ToInt32 turns the null into 0.
        /// </summary>
        public static int Id(string sql, params object[] args) => Convert.ToInt32(Sql(sql + " RETURNING id", args));

        /// <summary>
        /// Incremented on each Unique call, so two names made within the same tick still differ.
        /// Unique joins its parts as text from left to right, e.g. "Steel" + 12345678 + 3 gives
        /// "Steel123456783".
        /// </summary>
        static int seq;
        /// <summary>A name no other test uses.</summary>
        public static string Unique(string prefix) => prefix + DateTime.Now.Ticks % 100000000 + (++seq);

        /// <summary>A member with its company; returns the UserInfo id.</summary>
        public static int Member(string userName, string password = "secret1", int level = 1, int infoCheckStatus = 2, string corpname = null)
        {
            // The password is stored as the uppercase hex digest from Md5, level goes to
            // MemberTypeStatus and infoCheckStatus to InfoCheckStatus, which tests set to 1 to get
            // the review notice.
            int id = Id("INSERT INTO UserInfo (UserName, Password, MemberTypeStatus, InfoCheckStatus) VALUES (@p0, @p1, @p2, @p3)",
                userName, Md5(password), level, infoCheckStatus);
            // Each member gets a company row named after the user unless corpname is given; the
            // fixed contact Li and phone 010-1234 are what the detail tests look for.
            Sql("INSERT INTO CorpInfo (UserInfo_ID, Corpname, RealName, Telephone) VALUES (@p0, @p1, @p2, @p3)", id, corpname ?? userName + " Co.", "Li", "010-1234");
            return id;
        }

        public static string Md5(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var sb = new StringBuilder();
                // Hashes the UTF-8 bytes and writes each byte as two uppercase hex digits, giving
                // 32 characters.
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text))) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// One answer: the status code, the raw bytes, those bytes decoded as UTF-8 whatever
    /// ContentType says, and the Location header, which is null when absent.
    /// </summary>
    public class Response
    {
        public int Status;
        public string Body;
        public string Location;
        public byte[] Bytes;
        public string ContentType;
    }

    /// <summary>A visitor with its own cookies (session).</summary>
    public class Browser
    {
        /// <summary>
        /// Every request of this Browser uses it, so a session cookie set by one page, such as the
        /// captcha image, goes with the later requests.
        /// </summary>
        public readonly CookieContainer Cookies = new CookieContainer();

        /// <summary>
        /// When host is given it replaces the Host header, while the connection still goes to the
        /// server in the URL.
        /// </summary>
        public Response Get(string path, string host = null) => Send("GET", path, null, host);

        public Response Post(string path, IDictionary<string, string> form) => Send("POST", path, form, null);

        /// <summary>Posts a WebForms page back: its hidden fields, then the given fields.</summary>
        public Response PostBack(string path, Response page, IDictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            // Only hidden inputs named with __ plus capitals, such as __VIEWSTATE, are matched,
            // and only when type, name, id and value appear in that order. Values are HTML-decoded
            // because the page writes them encoded.
            foreach (Match m in Regex.Matches(page.Body, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
            // Given fields are applied last, so they overwrite a hidden field of the same name,
            // for example __EVENTTARGET.
            foreach (var kv in fields) form[kv.Key] = kv.Value;
            return Post(path, form);
        }

        /// <summary>The answer to the page's "a+b=?" question.</summary>
        public static string Captcha(Response page)
        {
            // For a page showing 3+4=? this yields "7".
            var m = Regex.Match(page.Body, @"(\d+)\+(\d+)=\?");
            Assert.True(m.Success, "no captcha question on the page");
            return (int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[2].Value)).ToString();
        }

        /// <summary>The digits of the captcha image that Manage/CheckCode.aspx puts in this visitor's session: each digit is
        /// drawn as that page draws it and the closest kept, twice over so each is judged beside its neighbours.</summary>
        public string CheckCode()
        {
            // The image is fetched through this Browser, so its code lands in this session. It is
            // reduced to an ink grid of the same 55 by 22 size the candidates are drawn at.
            bool[,] shown = Ink(new Bitmap(new MemoryStream(Get("/Manage/CheckCode.aspx").Bytes)));
            char[] code = "0000".ToCharArray();
            // Each digit starts as 0, so on the first pass the digits to the right of position i
            // are still 0 while it is judged. The second pass judges each position again with its
            // chosen neighbours in place, because a different glyph shifts the layout of the whole
            // string.
            for (int pass = 0; pass < 2; pass++)
                for (int i = 0; i < 4; i++)
                {
                    // keep starts as the current digit, so a position changes only when a
                    // candidate scores a strictly smaller difference.
                    int best = int.MaxValue; char keep = code[i];
                    for (char d = '0'; d <= '9'; d++)
                    {
                        code[i] = d;
                        using (var drawn = new Bitmap(55, 22))
                        using (var g = Graphics.FromImage(drawn))
                        using (var font = new Font("Arial", 12, FontStyle.Bold))
                        {
                            g.Clear(ColorTranslator.FromHtml("#F0F0F0"));
                            g.DrawString(new string(code), font, Brushes.Black, new RectangleF(5, 2, 55, 22));
                            bool[,] ink = Ink(drawn); int diff = 0;
                            // The score is the number of the 55 by 22 pixels whose ink differs,
                            // and on a tie the earlier digit is kept.
                            for (int x = 0; x < 55; x++) for (int y = 0; y < 22; y++) if (ink[x, y] != shown[x, y]) diff++;
                            if (diff < best) { best = diff; keep = d; }
                        }
                    }
                    code[i] = keep;
                }
            return new string(code);
        }

        static bool[,] Ink(Bitmap b)
        {
            var ink = new bool[55, 22];
            // A pixel counts as ink when R+G+B is below 300: the #F0F0F0 background sums to 720
            // and black to 0. GetPixel throws if the bitmap is smaller than 55 by 22.
            for (int x = 0; x < 55; x++) for (int y = 0; y < 22; y++) { var c = b.GetPixel(x, y); ink[x, y] = c.R + c.G + c.B < 300; }
            return ink;
        }

        Response Send(string method, string path, IDictionary<string, string> form, string host)
        {
            // A path that starts with http is used as it is, and any other path is appended to
            // Site.Url.
            var req = (HttpWebRequest)WebRequest.Create(path.StartsWith("http") ? path : Site.Url + path);
            req.Method = method;
            // Redirects are not followed, so tests see the redirect status and can read its
            // Location.
            req.AllowAutoRedirect = false;
            req.CookieContainer = Cookies;
            req.Timeout = 120000;
            if (host != null) req.Host = host;
            if (form != null)
            {
                var sb = new StringBuilder();
                // Builds key=value pairs joined by &, with each side URL-encoded; a null value is
                // sent as empty.
                foreach (var kv in form) sb.Append(sb.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(kv.Key)).Append('=').Append(HttpUtility.UrlEncode(kv.Value ?? ""));
                var data = Encoding.UTF8.GetBytes(sb.ToString());
                req.ContentType = "application/x-www-form-urlencoded";
                using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            HttpWebResponse res;
            // A WebException that carries a response, such as a 404 or 500, becomes a normal
            // Response so tests can assert on error pages; one without a response, such as a
            // refused connection, still throws.
            try { res = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { res = (HttpWebResponse)e.Response; }
            using (res)
            using (var ms = new MemoryStream())
            {
                // The whole body is read before the response is disposed.
                res.GetResponseStream().CopyTo(ms);
                var bytes = ms.ToArray();
                return new Response { Status = (int)res.StatusCode, Bytes = bytes, Body = Encoding.UTF8.GetString(bytes), Location = res.Headers["Location"], ContentType = res.ContentType };
            }
        }
    }
}
