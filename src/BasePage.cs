using System;

namespace Web
{
    public class BasePage : System.Web.UI.Page
    {
        public static int UserInfo_ID() { throw new NotImplementedException(); }
        public static int LanguageVersion { get { throw new NotImplementedException(); } }
        public static string GetInsertTitle(int id) { throw new NotImplementedException(); }
        public static string GetOptimizerTitle() { throw new NotImplementedException(); }
        public static string GetOptimizerKeywords() { throw new NotImplementedException(); }
    }
}
