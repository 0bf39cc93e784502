// Stands in for Android.Text.InputFilterLengthFilter (Mono.Android): cuts text to a maximum length.
using Android.Runtime;

namespace Android.Text
{
    [Register("android/text/InputFilter$LengthFilter", DoNotGenerateAcw = true)]
    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max)
        {
            Max = max;
        }

        public int Max { get; }

        internal string Filter(string text) => text.Length > Max ? text.Substring(0, Max) : text;
    }
}
