/*
 * Keeps the Akavache SQLite cache types from being trimmed by naming them in a static constructor.
 * It also declares a Preserve attribute that carries AllMembers and Conditional flags.
 */
using System;
using Akavache.Sqlite3;
using System.Linq;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            //Reference the Akavache Sqlite3 caches so the linker does not remove them
            var persistentCacheTypeName = typeof(SQLitePersistentBlobCache).FullName;
            string encryptedCacheTypeName = typeof(SQLiteEncryptedBlobCache).FullName;
        }
    }


    /// <summary>
    /// AttributeTargets.All lets this marker go on any element, including assemblies, parameters
    /// and return values.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }
}
