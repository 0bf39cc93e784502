using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Competitions.ViewManagers
{
    /// <summary>
    /// ViewManager is used to update a user interface from a ViewModel.
    /// Each platform will have different ViewModels, but the HomeViewModel
    /// needs to update each platform in basically the same way.  The 
    /// ViewManager interface specifies these actions that need to be implemented
    /// for all platforms.
    /// </summary>
    public interface IInvitationsViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Invitations need an authenticated user, so this sends the user to login when there is
        /// none.
        /// </summary>
        void ShowLogin();
        void ReloadTable();

        /// <summary>
        /// Profile ids are long, matching the long competition ids used across these views.
        /// </summary>
        void ShowProfile(long profileID);

        void ShowCompetitionDetail(long id);
    }
}
