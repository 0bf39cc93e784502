using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Fragments;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The golf-profile (social bio) edit screen (028), pushed by the personal profile; a save
    /// returns to it.
    /// </summary>
    public class SocialProfileEditScreen : BaseSocialProfileEditFragment
    {
        protected override IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        protected override ISocialProfileService SocialProfileService => Locator.Get<ISocialProfileService>();

        protected override SocialProfileValidationService ValidationService => Locator.Get<SocialProfileValidationService>();

        public override void OnNotAuthenticated() => Activity?.Finish();
    }
}
