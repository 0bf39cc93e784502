using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Account.ViewManagers
{
    /// <summary>
    /// Represents the visual interface to interact with the user's profile information and 
    /// navigate into settings.
    /// </summary>
    public interface ICompeteTabProfileViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Id of the profile associated with GUID
        /// </summary>
        long ProfileId { get; }

        /// <summary>
        /// Shows the Not Authenticated. It can use IBaseViewManager's NavigatedToNotAuthenticated,
        /// But we can have more customization here if needed.
        /// </summary>
        void OnNotAuthenticated();

        /// <summary>
        /// Updates the Scoring Summary
        /// </summary>
        void UpdateScoringSummary();

        /// <summary>
        /// Updates the Achievements
        /// </summary>
        void UpdateAchievements();
    }
}
