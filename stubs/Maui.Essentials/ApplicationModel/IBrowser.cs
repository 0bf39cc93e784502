// Stands in for Microsoft.Maui.ApplicationModel.IBrowser: opens a page.
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public interface IBrowser
    {
        Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode);
    }
}
