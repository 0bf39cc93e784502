using System.Collections.Generic;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Navigation.Models;

namespace CyleRa.Compete.Navigation.ViewManagers
{
    /// <summary>
    /// The more menu (<see cref="CyleRa.Compete.Navigation.ViewModels.MoreMenuViewModel"/>).
    /// </summary>
    public interface IMoreMenuViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// The menu's features, in order.
        /// </summary>
        IList<FeatureItem> FeatureItems { get; set; }

        /// <summary>
        /// Redraws from the view model's bindable values.
        /// </summary>
        void UpdateUi();

        void ShowAccountView();

        void ShowLoginView();

        void ShowPersonalProfile();

        /// <summary>
        /// Opens the app's settings page so location permission can be given there.
        /// </summary>
        void ShowPermissionAppSettings();
    }
}
