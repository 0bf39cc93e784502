using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Subscriptions.Services;
using CyleRa.Social.ViewModels.ProfileScreen;
using Cylera.Social.Model;

namespace CyleRa.Compete.SocialService
{
    /// <summary>
    /// Compete's answers to the public profile: only the signed-in golfer's own LanreDor
    /// subscription is known to the app, so another golfer's profile never shows one.
    /// </summary>
    public class SocialGeneralProviderService : ISocialGeneralProviderService
    {
        protected ICompeteLanreDorSubscriptionService SubscriptionService { get; }

        public SocialGeneralProviderService(ICompeteLanreDorSubscriptionService subscriptionService)
        {
            SubscriptionService = subscriptionService ?? throw new ArgumentNullException(nameof(subscriptionService));
        }

        public async Task<bool> IsSubscriptionActiveAsync(SocialProfile socialProfile, bool isCurrentUser)
        {
            if (!isCurrentUser || socialProfile == null)
            {
                return false;
            }

            return await SubscriptionService.AuthenticatedUserHasLanreDorSubscriptionAsync();
        }
    }
}
