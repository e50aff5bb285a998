using System;

namespace Model
{
    /// <summary>
    /// Links a domain name to the UserInfo record with that ID.
    /// </summary>
    public class Domain
    {
        public string DomainName { get; set; }
        public int UserInfo_ID { get; set; }
    }
}
