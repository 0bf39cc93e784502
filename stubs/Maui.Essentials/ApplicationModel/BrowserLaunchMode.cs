// Stands in for Microsoft.Maui.ApplicationModel.BrowserLaunchMode: where a page opens.
namespace Microsoft.Maui.ApplicationModel
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }
}
