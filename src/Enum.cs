/*
 * Holds a named width constant, W170, equal to 170.
 */
namespace Web
{
    public static class Enum
    {
        public static class Width { public const int W170 = 170; }
    }
}
