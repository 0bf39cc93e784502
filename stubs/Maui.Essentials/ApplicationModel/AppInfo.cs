// Stands in for Microsoft.Maui.ApplicationModel.AppInfo: the running app's facts. Its package name is the one its
// manifest names (as on a device), given by the Android stand-in as it starts the app; the rest is read from the app's
// own assembly (the loaded one that ships an Android manifest, the head the host runs; else the entry assembly) as a
// desktop build of the real library reads its entry assembly (no setting changes them).
using System;
using System.Linq;
using System.Reflection;

namespace Microsoft.Maui.ApplicationModel
{
    public static class AppInfo
    {
        private static Assembly App => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains("AndroidManifest.xml"))
            ?? Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly;

        public static string PackageName => Installed ?? App.GetName().Name;

        /// <summary>The package the running app's manifest names, set as the app starts.</summary>
        internal static string Installed { get; set; }

        public static string Name => App.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? PackageName;

        /// <summary>
        /// The informational version without any source-revision suffix, else the assembly version.
        /// </summary>
        public static string VersionString
        {
            get
            {
                var informational = App.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
                return string.IsNullOrEmpty(informational) ? App.GetName().Version?.ToString() : informational.Split('+')[0];
            }
        }
    }
}
