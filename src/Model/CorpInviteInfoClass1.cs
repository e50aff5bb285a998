using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpInviteInfoClass1 rows.
    /// </summary>
    public class CorpInviteInfoClass1
    {
        public string Title { get; set; }
    }
}
