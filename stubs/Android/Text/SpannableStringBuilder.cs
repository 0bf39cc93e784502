// Stands in for Android.Text.SpannableStringBuilder (Mono.Android): text with style spans over ranges
// (the stand-in's screen prints plain text, so the spans change nothing).
using Android.Runtime;

namespace Android.Text
{
    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : Java.Lang.Object, ISpanned
    {
        readonly string text;

        public SpannableStringBuilder(string text)
        {
            this.text = text;
        }

        public int Length() => text.Length;

        public char CharAt(int index) => text[index];

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
        }

        public override string ToString() => text;
    }
}
