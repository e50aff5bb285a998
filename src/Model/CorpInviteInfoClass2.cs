using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpInviteInfoClass2 rows.
    /// </summary>
    public class CorpInviteInfoClass2
    {
        public string Title { get; set; }
    }
}
