// Stands in for Microsoft.Maui.ApplicationModel.AppInfo: the running app's facts. Its package name is the app's
// context's, the package its manifest names (as on a device); the rest is read from the app's own entry assembly as
// a desktop build of the real library does (no setting changes them).
using System.Reflection;

namespace Microsoft.Maui.ApplicationModel
{
    public static class AppInfo
    {
        private static Assembly App => Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly;

        public static string PackageName => global::Android.App.Application.Context.PackageName;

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
