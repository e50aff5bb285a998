using System;

namespace Model
{
    /// <summary>
    /// Holds a member account: login name, password, status flags and default page settings.
    /// </summary>
    public class UserInfo
    {
        public DateTime AddDate { get; set; }
        public int Agent_ID { get; set; }
        public string DefaultPageHtmlCode { get; set; }
        public string DefaultUrl { get; set; }
        public int DefaultUrlLanguageVersion { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Setting InfoCheckStatus to 1 makes buy-request detail pages show only the review notice.
        /// </summary>
        public int InfoCheckStatus { get; set; }
        public int MemberTypeStatus { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
    }
}
