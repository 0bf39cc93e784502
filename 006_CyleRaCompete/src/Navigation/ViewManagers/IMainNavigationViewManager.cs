using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Navigation.Models;

namespace CyleRa.Compete.Navigation.ViewManagers
{
    /// <summary>
    /// The main tabs (<see cref="CyleRa.Compete.Navigation.ViewModels.MainNavigationViewModel"/>).
    /// </summary>
    public interface IMainNavigationViewManager : IBaseViewManager
    {
        /// <summary>
        /// The tabs, in order.
        /// </summary>
        IList<FeatureItem> FeatureItems { get; set; }

        /// <summary>
        /// Selects the tab at index and shows its feature.
        /// </summary>
        void ActivateMainFeature(FeatureItem feature, int index);

        /// <summary>
        /// Opens a feature that has no tab of its own.
        /// </summary>
        void ActivateFeature(FeatureItem feature);

        /// <summary>
        /// Selects a feature as a tap on it would (deep links).
        /// </summary>
        void SelectFeatureItem(FeatureItem featureItem);

        void ShowLoginView();

        /// <summary>
        /// Shows or clears the profile tab's badge.
        /// </summary>
        Task UpdateProfileBadge(bool show = false);

        /// <summary>
        /// Shows the number of open invitations on the invites tab.
        /// </summary>
        void OnInvitationCountRefreshed(int count);
    }
}
