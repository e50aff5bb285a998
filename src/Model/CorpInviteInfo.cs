using System;

namespace Model
{
    /// <summary>
    /// Holds an invitation entry's title, content, date added and two class IDs.
    /// </summary>
    public class CorpInviteInfo
    {
        public DateTime AddDate { get; set; }
        public string Content { get; set; }
        public int CorpInviteInfoClass1_ID { get; set; }
        public int CorpInviteInfoClass2_ID { get; set; }
        public string Title { get; set; }
    }
}
