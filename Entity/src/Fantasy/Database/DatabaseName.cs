/*
 * Holds the numeric id for the fantasy_main database as a constant.
 */
namespace Fantasy.Database
{
    public static class DatabaseName
    {
        public const int Fantasy_main = 0;
    }
}
