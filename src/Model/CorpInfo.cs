/*
 * Holds a company's profile, contact details, region IDs and three Optimizer text fields.
 */
using System;

namespace Model
{
    public class CorpInfo
    {
        public string Address { get; set; }
        public string Cellularphone { get; set; }
        public string Corpname { get; set; }
        public string Fax { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Buy-request detail pages put OptimizerDescription, HTML-encoded, into the meta
        /// description, as BuyTests checks.
        /// </summary>
        public string OptimizerDescription { get; set; }
        public string OptimizerKeywords { get; set; }
        public string OptimizerTitle { get; set; }
        public string Qq { get; set; }
        public string RealName { get; set; }
        public int RegionCity_ID { get; set; }
        public int RegionProvince_ID { get; set; }
        public string Sex { get; set; }
        public string Telephone { get; set; }
        public string Url { get; set; }
    }
}
