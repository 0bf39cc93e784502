// Stands in for Android.Content.PM.PackageManager (Mono.Android): the installed packages; the
// stand-in's device has the running app's package (from its manifest) only.
using System;
using Android.Runtime;

namespace Android.Content.PM
{
    [Register("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        internal PackageManager(PackageInfo packageInfo)
        {
            PackageInfo = packageInfo;
        }

        internal PackageInfo PackageInfo { get; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return packageName == PackageInfo.PackageName ? PackageInfo : throw new NameNotFoundException(packageName);
        }

        /// <summary>Stands in for PackageManager.NameNotFoundException.</summary>
        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}
