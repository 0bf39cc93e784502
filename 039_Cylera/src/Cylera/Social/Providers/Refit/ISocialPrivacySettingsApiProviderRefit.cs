/*
 * Declares the Refit contract for social privacy settings: one call lists the available options,
 * one reads the settings chosen for a profile, and one PUTs a replacement list for that profile.
 * Each call asks for JSON and carries CustomerTokenHeader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Social.Model;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;


namespace Cylera.Social.Providers.Refit
{
    [Headers("Accept: application/json")]
    public interface ISocialPrivacySettingsApiProviderRefit
    {
        [CustomerTokenHeader]
        [Get("/social/privacy-settings/options")]
        Task<IList<PrivacySetting>> GetPrivacySettingsAsync();

        [CustomerTokenHeader]
        [Get("/social/profiles/{profileId}/privacy-settings")]
        Task<IList<ProfilePrivacySetting>> GetPrivacySettingsForProfileAsync(long profileId);

        [CustomerTokenHeader]
        [Put("/social/profiles/{profileId}/privacy-settings")]
        Task UpdatePrivacySettingsForProfileAsync(long profileId, IList<ProfilePrivacySettingForUpdate> settings);
    }
}
