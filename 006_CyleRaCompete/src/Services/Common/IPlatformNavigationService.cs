using System;

namespace CyleRa.Compete.Services.Common
{
    /// <summary>
    /// The platform's side of navigation, registered by the app head.
    /// </summary>
    public interface IPlatformNavigationService
    {
        void Initialize(INavigationListener navigationListener);

        /// <summary>
        /// Raised when the main navigation reports itself loaded.
        /// </summary>
        event EventHandler DidLoad;

        bool IsLoaded { get; set; }

        bool IsLoginViewShowing { get; set; }

        void NavigateToPlayTab();
    }
}
