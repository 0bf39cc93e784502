// Stands in for Android.Text.SpannableStringBuilder (Mono.Android): text with style spans over ranges.
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Android.Text
{
    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : Java.Lang.Object, ISpanned
    {
        readonly StringBuilder text = new StringBuilder();
        readonly List<(Java.Lang.Object Span, int Start, int End)> spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableStringBuilder()
        {
        }

        public SpannableStringBuilder(string text)
        {
            this.text.Append(text);
        }

        public int Length() => text.Length;

        public char CharAt(int index) => text[index];

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add((what, start, end));

        public IReadOnlyList<(Java.Lang.Object Span, int Start, int End)> Spans => spans;

        public override string ToString() => text.ToString();
    }
}
