// Stands in for Android.Content.PM.PackageInfoFlags (Mono.Android): what GetPackageInfo adds.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        None = 0,
    }
}
