// Stands in for Android.Text.Style.StyleSpan (Mono.Android): a bold or italic range.
using Android.Graphics;
using Android.Runtime;

namespace Android.Text.Style
{
    [Register("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style)
        {
        }
    }
}
