// Stands in for Android.Database.ICursor (Mono.Android): the peer interface of android/database/Cursor.
using Android.Runtime;
using Java.Interop;

namespace Android.Database
{
    [Register("android/database/Cursor", "", "Android.Database.ICursorInvoker")]
    public partial interface ICursor : IJavaObject, IJavaPeerable
    {
    }
}
