/*
 * Rewrites .html request paths to .aspx pages with a built query string, ignoring case. Each rule
 * pairs a pattern with a comma-separated list of parameter names. The first capture group is a
 * prefix that PageOf maps to a page, and each later group fills the next name in order.
 * Application_BeginRequest tries the rules in listed order and applies only the first match, so
 * longer patterns sit before shorter ones with the same prefix. A path that matches no rule is
 * left unchanged.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace Web
{
    /// <summary>
    /// 伪静态地址（*.html）改写到页面，不区分大小写
    /// </summary>
    public class Global : HttpApplication
    {
        // 地址模式、页面、各段对应的参数名
        private static readonly string[][] Rules = new string[][]
        {
            new[] { @"^/(sl|bl|cl)-(\d*)-(\d*)-(\d*)-(\d*)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,RegionProvince_ID,RegionCity_ID,MemberTypeStatus,page" },
            new[] { @"^/(sl|bl|cl)-(\d*)-(\d*)-(\d*)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,RegionProvince_ID,RegionCity_ID,page" },
            new[] { @"^/(sl|bl|cl)-(\d*)-(\d*)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,RegionProvince_ID,page" },
            new[] { @"^/(sl|bl|cl)-(\d*)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,page" },
            new[] { @"^/(sl|bl|cl)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,page" },
            new[] { @"^/(sl|bl|cl)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,page" },
            new[] { @"^/(il)-(\d*)-(\d*)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,InfoClass,page" },
            new[] { @"^/(il)-(\d*)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,page" },
            new[] { @"^/(il)-(\d*)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,BusinessClass2_ID,page" },
            new[] { @"^/(il)-(\d*)-(\d+)\.html$", "BusinessClass1_ID,page" },
            new[] { @"^/(ss|bs|cs)-(\d*)-(\d*)-(\d*)-(\d+)-(.+)\.html$", "RegionProvince_ID,RegionCity_ID,MemberTypeStatus,page,Title" },
            new[] { @"^/(ss|bs|cs)-(\d*)-(\d*)-(\d+)-(.+)\.html$", "RegionProvince_ID,RegionCity_ID,page,Title" },
            new[] { @"^/(ss|bs|cs)-(\d*)-(\d+)-(.+)\.html$", "RegionProvince_ID,page,Title" },
            new[] { @"^/(ss|bs|cs|is)-(\d+)-(.+)\.html$", "page,Title" },
            new[] { @"^/(sdi)-(\d+)-(\d+)-(\d*)\.html$", "UserInfo_ID,id,Images_ID" },
            new[] { @"^/(sd|bd)-(\d+)-(\d+)\.html$", "UserInfo_ID,id" },
            new[] { @"^/(id)-(\d*)-(\d+)-(\d+)\.html$", "UserInfo_ID,id,ps" },
            new[] { @"^/(ir)-(\d*)-(\d+)-(\d+)\.html$", "UserInfo_ID,id,page" },
            new[] { @"^/(id|ir)-(\d*)-(\d+)\.html$", "UserInfo_ID,id" },
            new[] { @"^/(Supply|Buy|Company|Info)\.html$", "" },
        };

        /// <summary>
        /// Compiled once and kept index-aligned, so Patterns[i] belongs to Rules[i].
        /// </summary>
        private static readonly Regex[] Patterns = Array.ConvertAll(Rules, r => new Regex(r[0], RegexOptions.IgnoreCase));

        public static string PageOf(string prefix)
        {
            // Only the switch key is lowercased. A prefix not listed keeps its own spelling, so
            // "Buy" becomes /Buy.aspx.
            switch (prefix.ToLower())
            {
                case "sl": return "/Supply_List.aspx";
                case "bl": return "/Buy_List.aspx";
                case "cl": return "/Company_List.aspx";
                case "il": return "/Info_List.aspx";
                case "ss": return "/Supply_Search.aspx";
                case "bs": return "/Buy_Search.aspx";
                case "cs": return "/Company_Search.aspx";
                case "is": return "/Info_Search.aspx";
                case "sd": return "/Supply_Detail.aspx";
                case "sdi": return "/Supply_Detail_Images.aspx";
                case "bd": return "/Buy_Detail.aspx";
                case "id": return "/Info_Detail.aspx";
                case "ir": return "/Info_Reviews.aspx";
                default: return "/" + prefix + ".aspx";
            }
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Request.Path holds no query string, so only the path is matched.
            string path = Request.Path;
            for (int i = 0; i < Rules.Length; i++)
            {
                // For example, /ss-5-1-led-lamp.html fails the longer ss rules and matches
                // "RegionProvince_ID,page,Title" with 5, 1 and led-lamp, because (.+) also takes
                // dashes.
                Match m = Patterns[i].Match(path);
                if (!m.Success) continue;
                string query = "";
                // RemoveEmptyEntries turns an empty name list into no keys, which gives the bare
                // pages an empty query.
                string[] keys = Rules[i][1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int k = 0; k < keys.Length; k++)
                {
                    // Group k+2 is used because group 0 is the whole match and group 1 the prefix.
                    // For example, /sl-3--7-1.html gives
                    // BusinessClass1_ID=3&BusinessClass2_ID=&BusinessClass3_ID=7&page=1; an empty
                    // segment still adds its name with no value.
                    query += (query == "" ? "" : "&") + keys[k] + "=" + m.Groups[k + 2].Value;
                }
                // The empty second argument is the path info of the rewritten request.
                Context.RewritePath(PageOf(m.Groups[1].Value), "", query);
                // Stopping at the first match means rule order decides any path that more than one
                // pattern could match.
                return;
            }
        }
    }
}
