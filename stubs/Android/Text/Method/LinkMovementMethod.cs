// Stands in for Android.Text.Method.LinkMovementMethod (Mono.Android): makes a text view's links
// tappable (and scrolls it).
using Android.Runtime;

namespace Android.Text.Method
{
    [Register("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : ScrollingMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
