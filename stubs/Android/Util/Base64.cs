// Stands in for Android.Util.Base64 (Mono.Android): Base64 text of bytes and back.
using System;
using Android.Runtime;

namespace Android.Util
{
    [Register("android/util/Base64", DoNotGenerateAcw = true)]
    public class Base64 : Java.Lang.Object
    {
        /// <summary>The Base64 of the bytes; Default ends with a line break, NoPadding leaves out '=', NoWrap leaves out line breaks.</summary>
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            var text = Convert.ToBase64String(input);
            if ((flags & Base64Flags.NoPadding) != 0)
                text = text.TrimEnd('=');
            if ((flags & Base64Flags.UrlSafe) != 0)
                text = text.Replace('+', '-').Replace('/', '_');
            if ((flags & Base64Flags.NoWrap) == 0)
            {
                var wrapped = new System.Text.StringBuilder();
                for (var i = 0; i < text.Length; i += 76)
                    wrapped.Append(text, i, Math.Min(76, text.Length - i)).Append('\n');
                text = wrapped.ToString();
            }
            return text;
        }

        /// <summary>The bytes of Base64 text (padding and line breaks optional).</summary>
        public static byte[] Decode(string str, Base64Flags flags)
        {
            var text = str.Replace("\n", "").Replace("\r", "").Replace('-', '+').Replace('_', '/').TrimEnd('=');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }
}
