using System.Threading.Tasks;
using Cylera.Social.Model;

namespace CyleRa.Social.Services
{
    /// <summary>
    /// Social profiles; failures throw the server's error, and calls for the signed-in user throw
    /// Cylera.Social.Services.AuthenticationRequiredException without one.
    /// </summary>
    public interface ISocialProfileService
    {
        Task<long?> GetSocialProfileId();

        /// <summary>The signed-in user's profile; cachedData reuses the last one fetched for the same user.</summary>
        Task<SocialProfile> GetSocialProfile(bool cachedData = true);

        Task<SocialProfile> GetSocialProfileById(long profileId);

        Task<SocialProfile> GetSocialProfileByTypeAndReferenceId(int typeId, int referenceId);

        /// <summary>Saves the editable fields and answers the profile as the server now holds it.</summary>
        Task<SocialProfile> UpdateSocialProfile(SocialProfile profile);
    }
}
