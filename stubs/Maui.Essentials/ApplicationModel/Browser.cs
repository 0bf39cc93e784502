// Stands in for Microsoft.Maui.ApplicationModel.Browser: the page handed to the system browser is recorded in the
// activity log (see DeviceSettings), as "browser: <mode> <uri>".
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public class Browser : IBrowser
    {
        public static IBrowser Default { get; } = new Browser();

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            ArgumentNullException.ThrowIfNull(uri);
            DeviceSettings.Record($"browser: {launchMode} {uri.AbsoluteUri}");
            return Task.FromResult(true);
        }
    }
}
