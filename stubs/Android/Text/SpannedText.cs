// Part of the Android stand-in (no Android counterpart): the styled text Html.FromHtml returns;
// it keeps the plain text and the links found in the markup.
using System.Collections.Generic;

namespace Android.Text
{
    internal sealed class SpannedText : Java.Lang.Object, ISpanned
    {
        readonly string text;

        public SpannedText(string text, IReadOnlyList<(string Text, string Url)> links)
        {
            this.text = text;
            Links = links;
        }

        /// <summary>The anchors of the markup: their text and target.</summary>
        public IReadOnlyList<(string Text, string Url)> Links { get; }

        public int Length() => text.Length;

        public char CharAt(int index) => text[index];

        public override string ToString() => text;
    }
}
