// Stands in for Android.Content.PM.PackageInfo (Mono.Android): an installed package's name and version.
using Android.Runtime;

namespace Android.Content.PM
{
    [Register("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }
    }
}
