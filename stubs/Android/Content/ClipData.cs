// Stands in for Android.Content.ClipData (Mono.Android): what is copied to the clipboard (a labelled text).
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ClipData", DoNotGenerateAcw = true)]
    public class ClipData : Java.Lang.Object
    {
        ClipData(string label, string text)
        {
            Label = label;
            Text = text;
        }

        internal string Label { get; }

        internal string Text { get; }

        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
    }
}
