using System;

namespace Model
{
    /// <summary>
    /// Holds one product: text, keyword, member price, quantity, units, maturity date and image
    /// URL.
    /// </summary>
    public class CorpProduct
    {
        /// <summary>
        /// These IDs follow the BusinessClass1, 2 and 3 chain; the CorpProductClass IDs form a
        /// second chain, CorpProductClass2 naming its CorpProductClass1 parent.
        /// </summary>
        public int BusinessClass1_ID { get; set; }
        public int BusinessClass2_ID { get; set; }
        public int BusinessClass3_ID { get; set; }
        public string Content { get; set; }
        public int CorpProductClass1_ID { get; set; }
        public int CorpProductClass2_ID { get; set; }
        public int CorpProductClass3_ID { get; set; }
        public string Cp_CorpProductImagesUrl { get; set; }
        public int ID { get; set; }
        public string KeyWord { get; set; }
        public DateTime MaturityDate { get; set; }
        public int MemberPrice { get; set; }
        public string SimpleDescription { get; set; }
        public int SmallNum { get; set; }
        public string Title { get; set; }
        public string Units { get; set; }
    }
}
