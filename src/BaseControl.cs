/*
 * Lets the member sites' user controls read the same member ID and language version as the pages
 * by delegating to BasePage, and gives the URL of domain set record 2.
 */
using System;

namespace Web
{
    /// <summary>
    /// 会员网站（Cn、En）用户控件的基类
    /// </summary>
    public class BaseControl : System.Web.UI.UserControl
    {
        public static int UserInfo_ID()
        {
            return BasePage.UserInfo_ID();
        }

        public static int LanguageVersion
        {
            get { return BasePage.LanguageVersion; }
        }

        /// <summary>购物车站点（SystemDomainSet 2）的地址：订单与留言提交到这里</summary>
        public static string GetCartDomainSetUrl()
        {
            return DAL.SystemDomainSetService.Get_1(2).Url;
        }
    }
}
