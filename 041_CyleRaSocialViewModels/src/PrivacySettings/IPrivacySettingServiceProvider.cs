/*
 * Groups authentication, the social profile API and the privacy settings API into one object, each
 * exposed as a read-only property.
 */
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.PrivacySettings
{
    /// <summary>
    /// Services of the privacy settings screen.
    /// </summary>
    public interface IPrivacySettingServiceProvider
    {
        IAuthenticationService AuthenticationService { get; }

        ISocialUserProfileApiProvider SocialProfileProvider { get; }

        ISocialPrivacySettingsApiProvider SocialPrivacySettingsApiProvider { get; }
    }
}
