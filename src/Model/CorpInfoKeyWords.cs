/*
 * Holds a company keyword's ID and its search count.
 */
using System;

namespace Model
{
    public class CorpInfoKeyWords
    {
        public int ID { get; set; }
        public int SearchCount { get; set; }
    }
}
