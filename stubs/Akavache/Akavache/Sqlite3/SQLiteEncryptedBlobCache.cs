// Stands in for Akavache.Sqlite3's SQLiteEncryptedBlobCache: the persistent cache behind BlobCache.Secure,
// kept in its own file (the stand-in does not encrypt it).
namespace Akavache.Sqlite3
{
    public class SQLiteEncryptedBlobCache : SQLitePersistentBlobCache
    {
        public SQLiteEncryptedBlobCache(string databaseFile) : base(databaseFile)
        {
        }
    }
}
