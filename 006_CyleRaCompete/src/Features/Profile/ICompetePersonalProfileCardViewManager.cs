using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Compete.Base.ViewManagers;
using Cylera.Social.Model;

namespace CyleRa.Compete.Features.Profile
{
    /// <summary>
    /// The signed-in player's profile card (<see cref="CompetePersonalProfileCardViewModel"/>).
    /// </summary>
    public interface ICompetePersonalProfileCardViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Shows the account and social profile; handicapLabel is empty when no linked handicap is shown.
        /// </summary>
        void UpdateProfileData(UserProfile userProfile, SocialProfile socialProfile, string handicapLabel);

        /// <summary>
        /// Shown instead of the card when nobody is signed in or the profile is missing.
        /// </summary>
        void ShowMoreMenuOption();
    }
}
