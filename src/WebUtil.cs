using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace Web
{
    public class WebUtil
    {
        #region 敏感词限制

        /// <summary>
        /// Returns an empty string unless the member is neither under review nor approved and a
        /// table row ID above zero is given; only then is the post handed to the content check,
        /// with double quotes swapped for full-width quotes first.
        /// </summary>
        public static string Check(int UserInfo_ID, string InfoCheckTableName, int InfoCheckTableID, string Title, string Content)
        {
            Model.UserInfo um = DAL.UserInfoService.Get_99(UserInfo_ID,"InfoCheckStatus");
            //网站信息审核状态 1 待审核 2 通过审核  3 拒绝审核
            if (um.InfoCheckStatus == 1 || um.InfoCheckStatus == 8 || um.InfoCheckStatus == 9 || um.InfoCheckStatus == 10)
            {
                // Statuses 1, 8, 9 and 10 all count as under review; the page gets only this
                // notice.
                HttpContext.Current.Response.Write("此页面信息正在审核中，请稍候访问。");
                // Response.End stops the request here, so nothing after this call runs for a
                // member under review.
                HttpContext.Current.Response.End();
            }
            else
            {
                // Approved members (status 2) skip the content check and fall through to the empty
                // result.
                if (um.InfoCheckStatus == 2) { }
                else
                {
                    if (InfoCheckTableID > 0)
                    {
                        return Common.Util.CheckInfomationByAdd(InfoCheckTableID, InfoCheckTableName, Title.Replace("\"", "”"), Content.Replace("\"", "”"), UserInfo_ID);
                    }
                }
            }
            return "";
        }

        #endregion


        #region  信息检查

        /// <summary>
        /// 信息检查限制
        /// </summary>
        public static void CheckInfo(int UserInfo_ID)
        {
            //限制信息添加
            Model.UserInfo um = DAL.UserInfoService.Get_99(UserInfo_ID,"InfoCheckStatus");
            //网站信息审核状态 1 待审核 2 通过审核  3 拒绝审核
            if (um.InfoCheckStatus == 1 || um.InfoCheckStatus == 8 || um.InfoCheckStatus == 9 || um.InfoCheckStatus == 10)
            {
                // Same review statuses as Check; ending the response here blocks the add, edit or
                // delete that would follow.
                HttpContext.Current.Response.Write("此页面信息正在审核中，请稍候访问。");
                HttpContext.Current.Response.End();
                //不能添加、修改、删除……
            }
        }

        #endregion

        /// <summary>
        /// 根据是否是最后一页来定记录总数的数值
        /// </summary>
        public static int GetRecordCount(int dsCount, int _page)
        {
            int recordCount = 0;

            // A page number of zero or below is treated as page 1, so the count is never built
            // from a negative offset.
            if (_page <= 0)
            {
                _page = 1;
            }
            // A full page of 25 rows is reported as 300 records past the earlier pages so the pager
            // keeps offering later pages; otherwise the count is exact, e.g. page 3 with 7 rows gives 2*25+7 = 57.
            if (dsCount == 25)
            {
                recordCount = (_page - 1) * 25 + 300;
            }
            else
            {
                recordCount = (_page - 1) * 25 + dsCount;
            }
            return recordCount;
        }

        /// <summary>
        /// A stored link for an href attribute: empty unless relative or http(s), attribute-encoded.
        /// A link from the site root stays relative (Mono reads "/x" as an absolute file path).
        /// </summary>
        public static string HrefValue(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return String.Empty;
            }
            Uri uri;
            if (!url.Trim().StartsWith("/") && Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri) && uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                return String.Empty;
            }
            return HttpUtility.HtmlAttributeEncode(url);
        }
    }
}
