/*
 * Refers to the two Akavache SQLite cache types from a Preserve-marked class so that a linker that
 * honours an attribute named Preserve keeps them.
 */
using System;

namespace CyleRa.Compete
{
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            _ = typeof(Akavache.Sqlite3.SQLitePersistentBlobCache).FullName;
            _ = typeof(Akavache.Sqlite3.SQLiteEncryptedBlobCache).FullName;
        }
    }

    public class PreserveAttribute : Attribute
    {
    }
}
