/*
 * Holds a keyword row's ID and how often it was searched.
 */
using System;

namespace Model
{
    public class BuyInfoKeyWords
    {
        public int ID { get; set; }
        public int SearchCount { get; set; }
    }
}
