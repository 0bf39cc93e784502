// Stands in for Android.Text.Html (Mono.Android): turns HTML into styled text. The stand-in keeps
// the text (tags dropped, entities decoded, <br> and block ends as line breaks) and the links.
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.Text
{
    [Register("android/text/Html", DoNotGenerateAcw = true)]
    public class Html : Java.Lang.Object
    {
        static readonly Regex anchor = new Regex("<a\\s[^>]*href\\s*=\\s*[\"']([^\"']*)[\"'][^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex lineBreak = new Regex("<br\\s*/?>", RegexOptions.IgnoreCase);
        static readonly Regex blockEnd = new Regex("</(p|div|h[1-6]|li)>", RegexOptions.IgnoreCase);
        static readonly Regex tag = new Regex("<[^>]+>");

        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

        /// <summary>Legacy mode ends a block with a blank line, compact mode with one line break.</summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            source = source ?? "";
            var links = new List<(string, string)>();
            foreach (Match match in anchor.Matches(source))
                links.Add((WebUtility.HtmlDecode(tag.Replace(match.Groups[2].Value, "")), WebUtility.HtmlDecode(match.Groups[1].Value)));
            var text = Regex.Replace(source, "\\s+", " ");
            text = lineBreak.Replace(text, "\n");
            text = blockEnd.Replace(text, flags == FromHtmlOptions.ModeCompact ? "\n" : "\n\n");
            text = WebUtility.HtmlDecode(tag.Replace(text, ""));
            return new SpannedText(text.Trim(' ', '\n'), links);
        }
    }
}
