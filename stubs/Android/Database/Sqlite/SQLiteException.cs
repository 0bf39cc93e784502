// Stands in for Android.Database.Sqlite.SQLiteException (Mono.Android): a database error. 028's image
// utility imports this namespace.
using Android.Runtime;

namespace Android.Database.Sqlite
{
    [Register("android/database/sqlite/SQLiteException", DoNotGenerateAcw = true)]
    public class SQLiteException : Java.Lang.Exception
    {
    }
}
