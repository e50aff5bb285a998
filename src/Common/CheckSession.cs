/*
 * Guards back-office pages: the request path picks which session key must be set, and an empty key
 * redirects to the matching login page.
 */
using System;
using System.Web;

namespace Common
{
    public static class CheckSession
    {
        /// <summary>
        /// 后台会话检查：/Manage/Customer/ 下为会员（Session["UserInfo"]），其余为员工（Session["Employee"]）；
        /// 未登录时转到相应的登录页
        /// </summary>
        public static void SessionCheck()
        {
            HttpContext context = HttpContext.Current;
            // The substring test ignores case, so /manage/customer/list.aspx also counts as a
            // member page.
            bool member = context.Request.Path.IndexOf("/Manage/Customer/", StringComparison.OrdinalIgnoreCase) > -1;
            if (context.Session[member ? "UserInfo" : "Employee"] == null)
            {
                context.Response.Redirect(member ? "/Login.aspx" : "/Manage/index.aspx");
            }
        }
    }
}
