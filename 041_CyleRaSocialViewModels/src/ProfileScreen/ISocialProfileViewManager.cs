using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// The signed-in user's golf profile screen.
    /// </summary>
    public interface ISocialProfileViewManager : IBaseUserProfileViewManager
    {
        void OnSocialProfileReceived(SocialProfile socialProfile);
    }
}
