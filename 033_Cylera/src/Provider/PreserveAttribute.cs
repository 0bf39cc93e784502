using System.Runtime.CompilerServices;
using Akavache.Sqlite3;

namespace Provider;

public class PreserveAttribute : Attribute
{
}

[Preserve]
public static class LinkerPreserve
{
    /// <summary>
    /// The typeof reference keeps the Sqlite cache type in trimmed builds; touching this class at
    /// runtime throws.
    /// </summary>
    static LinkerPreserve()
    {
        // NOTE: For android release build Sqlite3 and SqliteNetPCL need to be strongly referenced.
        throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
    }
}
