/*
 * Web-view view manager for the explore screen that adds one call to refresh its UI.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Explore.ViewManagers
{
    public interface IExploreViewManager : IWebViewViewManager
    {
        void UpdateUi();
    }
}
