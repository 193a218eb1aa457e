/*
 * Names SQLitePersistentBlobCache through typeof so the Akavache SQLite cache type stays
 * referenced; touching the class throws.
 */
using Akavache.Sqlite3;

namespace Dradetix.Droid.Common
{
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            throw new System.Exception(typeof(SQLitePersistentBlobCache).FullName);
        }
    }

    public class PreserveAttribute : System.Attribute
    {
    }
}
