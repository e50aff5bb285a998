/*
 * Wraps a nested Table enum with two values, CorpProduct and System_Product.
 */
namespace Model
{
    public class TableEnum
    {
        public enum Table { CorpProduct, System_Product }
    }
}
