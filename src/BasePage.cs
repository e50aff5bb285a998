/*
 * Resolves per-request context for member-site pages. The member ID comes from the query string,
 * and the language version comes from matching the first folder of the path against the
 * LanguageVersion rows. Both values then key the section-title and SEO lookups against
 * CorpSiteSections and CorpInfo. The language version is worked out once per request and cached in
 * HttpContext.Items, so later reads in the same request skip the database.
 */
using System;
using System.Data;
using System.Web;

namespace Web
{
    /// <summary>
    /// 会员网站（Cn、En）页面的基类：当前会员、语言版本与优化标题
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>当前会员（地址参数 UserInfo_ID）</summary>
        public static int UserInfo_ID()
        {
            // A missing or non-numeric parameter gives 0.
            return Common.Util.ConvertToInt32(HttpContext.Current.Request.QueryString["UserInfo_ID"]);
        }

        /// <summary>当前页面所在目录（Cn、En）</summary>
        public static string Folder
        {
            // For /Cn/SinglePage.aspx, trimming the leading slash and splitting gives "Cn"; for a
            // page at the site root the result is the file name itself.
            get { return HttpContext.Current.Request.CurrentExecutionFilePath.TrimStart('/').Split('/')[0]; }
        }

        /// <summary>当前语言版本：页面所在目录（Cn、En）在“LanguageVersion”小类中的值</summary>
        public static int LanguageVersion
        {
            get
            {
                HttpContext context = HttpContext.Current;
                // A stored 0 is not null, so a folder with no match is also cached and not looked
                // up again in this request.
                if (context.Items["LanguageVersion"] == null)
                {
                    int languageVersion = 0;
                    foreach (DataRow dr in DAL.SystemBigClassService.GetList_1("LanguageVersion").Tables[0].Rows)
                    {
                        // The comparison ignores case and the loop never breaks, so if several
                        // titles match, the last matching row wins; no match leaves 0.
                        if (string.Equals(dr["Title"].ToString(), Folder, StringComparison.OrdinalIgnoreCase))
                        {
                            languageVersion = Convert.ToInt32(dr["ValueNum"]);
                        }
                    }
                    context.Items["LanguageVersion"] = languageVersion;
                }
                return (int)context.Items["LanguageVersion"];
            }
        }

        /// <summary>会员网站栏目（CorpSiteSections 的 ValueNum）的名称，用于标题与位置</summary>
        public static string GetInsertTitle(int id)
        {
            // The first section whose ValueNum equals id supplies the title; no match returns an
            // empty string.
            foreach (DataRow dr in DAL.CorpSiteSectionsService.GetList_2(UserInfo_ID(), LanguageVersion, "ValueNum,Title").Tables[0].Rows)
            {
                if (Convert.ToInt32(dr["ValueNum"]) == id)
                {
                    return dr["Title"].ToString();
                }
            }
            return "";
        }

        /// <summary>公司（当前语言）的优化标题</summary>
        public static string GetOptimizerTitle()
        {
            // Each call queries CorpInfo again; GetOptimizerTitle and GetOptimizerKeywords do not
            // share one loaded record.
            return DAL.CorpInfoService.Get_1(UserInfo_ID(), LanguageVersion).OptimizerTitle;
        }

        /// <summary>公司（当前语言）的优化关键词</summary>
        public static string GetOptimizerKeywords()
        {
            return DAL.CorpInfoService.Get_1(UserInfo_ID(), LanguageVersion).OptimizerKeywords;
        }
    }
}
