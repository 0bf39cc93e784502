/*
 * Forwards navigation requests. Home navigation goes to the listener stored by Initialize on the
 * UI thread, while the play tab is handed to the platform service looked up from the Locator on
 * each use.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Services.Common
{
    public class NavigationService: INavigationService
    {
        #region Dependencies

        protected IPlatformNavigationService PlatformService => Locator.Get<IPlatformNavigationService>();

        #endregion

        protected INavigationListener navigationListener;

        public void Initialize(INavigationListener navigationListener)
        {
            this.navigationListener = navigationListener;
        }

        public virtual void NavigateToHome()
        {
            // Clears the login flag before navigating. With no listener set, only this flag
            // changes.
            PlatformService.IsLoginViewShowing = false;
            ThreadingUtil.RunOnUiThread(() => navigationListener?.OnNavigateToHomeRequested(animated: false));
        }

        public virtual void NavigateToPlayTab()
        {
            PlatformService.NavigateToPlayTab();
        }
    }
}
