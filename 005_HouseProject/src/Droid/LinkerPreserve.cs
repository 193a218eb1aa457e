using System;
using Akavache;
using Akavache.Sqlite3;

namespace HouseProject.Droid
{
    // In case the Linker config doesn't get picked up for some reason, this ensures that all the
    // classes we instantiate dynamically don't get removed  
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            // The typeof reference is what keeps the type; running this constructor always throws.
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
        }
    }

    public class PreserveAttribute : Attribute
    {
        public PreserveAttribute()
        {
        }
    }
}
