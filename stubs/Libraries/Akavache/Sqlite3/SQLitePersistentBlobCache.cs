// Stand-in of Akavache.Sqlite3's SQLite blob cache type, which the app only names to keep it from the linker.
namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache
    {
    }
}
