using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// A golfer's public profile screen.
    /// </summary>
    public interface IPublicUserProfileViewManager : IBaseUserProfileViewManager
    {
        void OnSocialProfileReceived(SocialProfile socialProfile);

        /// <summary>The profile shown is the signed-in user's own.</summary>
        void OnSocialProfileIsCurrentUser();

        void OnShowFriendListView();

        void OnShowScorecardsView();

        void OnShowReservationHistoryView();
    }
}
