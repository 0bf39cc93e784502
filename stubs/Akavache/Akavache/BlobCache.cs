// Stands in for Akavache's BlobCache: the four shared caches. The persistent ones are files under the folder
// named by the CYLERA_CACHE_DIR environment variable (default: "CyleRa/cache" under the temp folder).
using System;
using System.IO;
using Akavache.Sqlite3;

namespace Akavache
{
    public static class BlobCache
    {
        private static readonly Lazy<IBlobCache> localMachine = new Lazy<IBlobCache>(() => new SQLitePersistentBlobCache(CacheFile("LocalMachine")));
        private static readonly Lazy<IBlobCache> userAccount = new Lazy<IBlobCache>(() => new SQLitePersistentBlobCache(CacheFile("UserAccount")));
        private static readonly Lazy<ISecureBlobCache> secure = new Lazy<ISecureBlobCache>(() => new SQLiteEncryptedBlobCache(CacheFile("Secure")));
        private static readonly Lazy<ISecureBlobCache> inMemory = new Lazy<ISecureBlobCache>(() => new InMemoryBlobCache());

        public static IBlobCache LocalMachine => localMachine.Value;

        public static IBlobCache UserAccount => userAccount.Value;

        public static ISecureBlobCache Secure => secure.Value;

        public static ISecureBlobCache InMemory => inMemory.Value;

        /// <summary>
        /// The folder of the persistent caches, read when a cache is first used.
        /// </summary>
        public static string CacheDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("CYLERA_CACHE_DIR");
                return string.IsNullOrWhiteSpace(dir) ? Path.Combine(Path.GetTempPath(), "CyleRa", "cache") : dir;
            }
        }

        private static string CacheFile(string name) => Path.Combine(CacheDirectory, name + ".json");
    }
}
