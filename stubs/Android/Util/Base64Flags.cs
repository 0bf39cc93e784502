// Stands in for Android.Util.Base64Flags (Mono.Android): Base64 options.
using System;

namespace Android.Util
{
    [Flags]
    public enum Base64Flags
    {
        Default = 0,
        NoPadding = 1,
        NoWrap = 2,
        UrlSafe = 8,
    }
}
