using System.Threading.Tasks;
using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// Host-app facts a public profile shows.
    /// </summary>
    public interface ISocialGeneralProviderService
    {
        /// <summary>Whether the profile's owner holds an active subscription.</summary>
        Task<bool> IsSubscriptionActiveAsync(SocialProfile socialProfile, bool isCurrentUser);
    }
}
