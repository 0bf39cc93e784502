/*
 * Wraps the privacy-settings calls of the social API so that callers receive HttpQueryResponse
 * values instead of exceptions. Each method forwards its arguments to the injected client
 * unchanged. An ApiException is turned into a response carrying the exception and its HTTP status
 * code, and any other exception into a response carrying the exception alone.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Social.Model;
using Refit;

namespace Cylera.Social.Providers.Refit
{
    public class SocialPrivacySettingsApiProvider : ISocialPrivacySettingsApiProvider
    {
        /// <summary>
        /// The client all three methods delegate to. It is set once by the constructor, with no
        /// null check.
        /// </summary>
        protected readonly ISocialPrivacySettingsApiProviderRefit api;

        public SocialPrivacySettingsApiProvider(ISocialPrivacySettingsApiProviderRefit api)
        {
            this.api = api;
        }

        /// <summary>
        /// Unlike the friendship and reservation providers, these methods are not virtual, so a
        /// subclass can hide them but cannot override them. This call takes no arguments and yields
        /// PrivacySetting items, which are not tied to any profile.
        /// </summary>
        public async Task<HttpQueryResponse<IList<PrivacySetting>>> GetPrivacySettingsAsync()
        {
            try
            {
                var privacySettings = await api.GetPrivacySettingsAsync();
                return new HttpQueryResponse<IList<PrivacySetting>>(privacySettings);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<IList<PrivacySetting>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<PrivacySetting>>(e);
            }
        }

        /// <summary>
        /// Yields ProfilePrivacySetting items for one profile, in whatever order the client returns
        /// them.
        /// </summary>
        public async Task<HttpQueryResponse<IList<ProfilePrivacySetting>>> GetPrivacySettingsForProfileAsync(long profileId)
        {
            try
            {
                var privacySettings = await api.GetPrivacySettingsForProfileAsync(profileId);
                return new HttpQueryResponse<IList<ProfilePrivacySetting>>(privacySettings);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<IList<ProfilePrivacySetting>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<ProfilePrivacySetting>>(e);
            }
        }

        /// <summary>
        /// The settings list is passed through unchanged. A null or empty list is not rejected here
        /// and is left to the client and server to handle. On success no data comes back.
        /// </summary>
        public async Task<HttpQueryResponse> UpdatePrivacySettingsForProfileAsync(long profileId, IList<ProfilePrivacySettingForUpdate> settings)
        {
            try
            {
                await api.UpdatePrivacySettingsForProfileAsync(profileId, settings);
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }
    }
}
