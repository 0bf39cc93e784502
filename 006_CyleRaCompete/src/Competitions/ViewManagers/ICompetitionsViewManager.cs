using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Competitions.ViewModels;
using System.Collections.Generic;

namespace CyleRa.Compete.Competitions.ViewManagers
{
    /// <summary>
    /// ViewManager is used to update a user interface from a ViewModel.
    /// Each platform will have different ViewModels, but the HomeViewModel
    /// needs to update each platform in basically the same way.  The 
    /// ViewManager interface specifies these actions that need to be implemented
    /// for all platforms.
    /// </summary>
    public interface ICompetitionsViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// The UI for the various platforms must be updated to be consistent 
        /// with what the ViewModel has provided.
        /// </summary>
        /// <param name="isAuthenticated"></param>
        void UpdateUi(bool isAuthenticated);

        /// <summary>
        /// Receives the full list of home items to render, replacing whatever the view showed
        /// before.
        /// </summary>
        void LoadDataResponse(List<BaseCompetitionHomeItem> listItems);

        /// <summary>
        /// Implements what is necessary to show the "Create Competition" view
        /// </summary>
        void ShowCreateCompetition();

        /// <summary>
        /// Implements what is necessary to show the "My Competitions" view
        /// </summary>
        void ShowMyCompetitions();

        /// <summary>
        /// Implements what is necessary to show the "Competition Detail" view
        /// </summary>
        void ShowCompetitionDetail(long id);

        /// <summary>
        /// Implements what is necessary to show the "Login" view
        /// </summary>
        void ShowLogin();

        /// <summary>
        /// Implements what is necessary to show the "Search Competitions" view
        /// </summary>
        void ShowSearchCompetitions();

        /// <summary>
        /// Implements what is necessary to show the App Settings view
        /// </summary>
        void ShowAppSettings();

        /// <summary>
        /// Takes the id of the competition to close, the same id that competition detail and
        /// leaderboard use.
        /// </summary>
        void ShowCloseCompetition(long id);

        /// <summary>
        /// Implements what is necessary to show the Leaderboard
        /// </summary>
        void ShowLeaderboard(long id);

        /// <summary>
        /// Sets the notification badge; hideCount lets the view hide the number even when count is
        /// nonzero.
        /// </summary>
        void SetNotificationCount(int count, bool hideCount);

        void ShowSearchByArea();

        /// <summary>
        /// Opens an action url, with the title shown for the page that opens.
        /// </summary>
        void OpenUrl(string actionUrl, string title);

        void ShowLinkedHandicapHome();
    }
}
