// Stands in for AndroidX.AppCompat.Widget.AppCompatEditText (Xamarin.AndroidX.AppCompat): an edit text with emoji support.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/AppCompatEditText", DoNotGenerateAcw = true)]
    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool EmojiCompatEnabled { get; set; } = true;
    }
}
