// Stands in for Android.Text.Method.ScrollingMovementMethod (Mono.Android): lets a text view scroll.
using Android.Runtime;

namespace Android.Text.Method
{
    [Register("android/text/method/ScrollingMovementMethod", DoNotGenerateAcw = true)]
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}
