using System;

namespace Web
{
    public class BaseControl : System.Web.UI.UserControl
    {
        public static int UserInfo_ID() { throw new NotImplementedException(); }
        public static int LanguageVersion { get { throw new NotImplementedException(); } }
        public static string GetCartDomainSetUrl() { throw new NotImplementedException(); }
    }
}
