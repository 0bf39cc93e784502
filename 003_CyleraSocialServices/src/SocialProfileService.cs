/*
 * Fetches social profiles through the profile API provider and converts each server result into a
 * SocialProfile. The signed-in user's own profile goes through GetSocialProfile, which looks up
 * the current customer id every time and serves the cache only while that id matches the one it
 * was fetched for. UpdateSocialProfile writes a profile, reads it back by id and refreshes the
 * cache when the cache holds that same profile. Failed requests throw through Unwrap.
 */
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Social.Model;
using CyleRa.Social.Services;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Social profiles over the profile API. The signed-in user's profile is cached for that user
    /// only, so a different user (or none) after a log-out never sees it.
    /// </summary>
    public class SocialProfileService : ISocialProfileService
    {
        protected readonly ISocialUserProfileApiProvider profileApiProvider;
        protected readonly IGnUserProfileProvider gnUserProfileProvider;

        /// <summary>
        /// Set together after each fetch; the pair records which customer the cached profile
        /// belongs to.
        /// </summary>
        protected string cachedCustomerId;
        protected SocialProfile cachedProfile;

        public SocialProfileService(ISocialUserProfileApiProvider profileApiProvider, IGnUserProfileProvider gnUserProfileProvider)
        {
            this.profileApiProvider = profileApiProvider ?? throw new ArgumentNullException(nameof(profileApiProvider));
            this.gnUserProfileProvider = gnUserProfileProvider ?? throw new ArgumentNullException(nameof(gnUserProfileProvider));
        }

        public virtual async Task<long?> GetSocialProfileId() => (await GetSocialProfile(true))?.ProfileId;

        public virtual async Task<SocialProfile> GetSocialProfile(bool cachedData = true)
        {
            // A missing customer id throws before the cache is consulted.
            string customerId = await gnUserProfileProvider.GetGnUserIdAsync() ?? throw new AuthenticationRequiredException();
            // Read once into a local so the check and the return use the same object even if
            // another call replaces the field meanwhile.
            var cached = cachedProfile;
            if (cachedData && cached != null && cachedCustomerId == customerId)
            {
                return cached;
            }

            // A failed fetch throws before the cache fields change; a null result is cached as
            // null and therefore fetched again next time.
            var profile = ToSocialProfile(Unwrap(await profileApiProvider.GetProfileByCustomerIdAsync(customerId)));
            cachedCustomerId = customerId;
            cachedProfile = profile;
            return profile;
        }

        public virtual async Task<SocialProfile> GetSocialProfileById(long profileId)
            => ToSocialProfile(Unwrap(await profileApiProvider.GetProfileAsync(profileId)));

        public virtual async Task<SocialProfile> GetSocialProfileByTypeAndReferenceId(int typeId, int referenceId)
            => ToSocialProfile(Unwrap(await profileApiProvider.GetProfileByTypeAndReferenceIdAsync(typeId, referenceId)));

        public virtual async Task<SocialProfile> UpdateSocialProfile(SocialProfile profile)
        {
            if (profile == null) throw new ArgumentNullException(nameof(profile));

            // Only avatar, biography, nickname and attributes are sent; other changes on the
            // passed profile are not written.
            var update = new ProfileUpdateInfo
            {
                AvatarUrl = profile.AvatarUrl,
                Biography = profile.Biography,
                NickName = profile.NickName,
                ProfileAttributes = profile.ProfileAttributes
            };
            var response = await profileApiProvider.UpdateProfileAsync(profile.ProfileId, update);
            if (!response.Success) throw response.Error ?? new Exception("Profile update failed");

            var updated = await GetSocialProfileById(profile.ProfileId);
            // The cache takes the read-back profile only when it already holds that profile id.
            if (cachedProfile?.ProfileId == updated.ProfileId)
            {
                cachedProfile = updated;
            }
            return updated;
        }

        /// <summary>
        /// The result of a successful response; the response's error otherwise.
        /// </summary>
        protected static T Unwrap<T>(HttpQueryResponse<T> response)
        {
            if (response?.Success != true) throw response?.Error ?? new Exception("Social profile request failed");
            return response.Result;
        }

        /// <summary>
        /// Copies a server profile into a SocialProfile, whose typed attributes read the same list.
        /// </summary>
        public static SocialProfile ToSocialProfile(ProfileDetails details)
        {
            if (details == null) return null;
            // An object that is already a SocialProfile is returned as is, not copied.
            if (details is SocialProfile socialProfile) return socialProfile;

            var profile = new SocialProfile();
            // Copies every public readable and writable property of ProfileDetails into the new
            // SocialProfile; reference values such as lists are shared with the source, not
            // duplicated.
            foreach (var property in typeof(ProfileDetails).GetProperties())
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(profile, property.GetValue(details));
                }
            }
            return profile;
        }
    }
}
