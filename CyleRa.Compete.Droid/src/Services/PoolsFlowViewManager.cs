using CyleRa.Compete.Droid.Screens.Settings;
using CyleRa.Compete.Features.Pools;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The pools flow's pages open in the pools web view, over the screen on top of the launcher.
    /// </summary>
    public class PoolsFlowViewManager : IPoolsFlowViewManager
    {
        public void OpenMELRONIXUrl(string url, bool isSignedIn) => Open(url, false);

        public void OpenSignUpView(string url, bool forceClearCache) => Open(url, forceClearCache);

        private static void Open(string url, bool clearCache)
        {
            var launcher = MainActivity.Current;
            launcher?.RunOnUiThread(() => launcher.OpenScreen(PoolsWebViewScreen.Name, new PoolsWebViewScreen.Page(url, clearCache)));
        }
    }
}
