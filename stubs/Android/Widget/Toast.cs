// Stands in for Android.Widget.Toast (Mono.Android): a short message over the screen; the stand-in's
// screen is its windows, so a toast shows nothing.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        Toast()
        {
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast();

        public void Show()
        {
        }
    }
}
