// Stands in for Android.Content.ClipData (Mono.Android): what is copied to the clipboard (a labelled text;
// nothing on the device pastes it here).
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ClipData", DoNotGenerateAcw = true)]
    public class ClipData : Java.Lang.Object
    {
        public static ClipData NewPlainText(string label, string text) => new ClipData();
    }
}
