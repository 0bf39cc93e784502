/*
 * Reports whether the signed-in user holds any active subscription. It queries the product
 * provider with the channel id and the user's email address, then scans for the first subscription
 * whose IsActive is true. Being unauthenticated, a failed query, an empty list, or having no
 * active entry all yield false.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Providers;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Common.Providers;

namespace CyleRa.Compete.Services.Subscriptions.Services;

public class CompeteLanreDorSubscriptionService : ICompeteLanreDorSubscriptionService
{
    #region Constructor
    public CompeteLanreDorSubscriptionService(ILanreDorProductApiProvider productApiProvider, IAuthenticationService authenticationService, IChannelIdProvider channelIdProvider)
    {
        this.productApiProvider = productApiProvider;
        this.authenticationService = authenticationService;
        this.channelIdProvider = channelIdProvider;
    }
    #endregion

    #region Protected Properties
    protected ILanreDorProductApiProvider productApiProvider;
    protected IAuthenticationService authenticationService;
    protected IChannelIdProvider channelIdProvider;
    #endregion

    #region ICompeteLanreDorSubscriptionService Members
    public async Task<bool> AuthenticatedUserHasLanreDorSubscriptionAsync()
    {
        if (await authenticationService.IsAuthenticated())
        {
            var profile = await authenticationService.GetUserProfileAsync(false);
            var products = await productApiProvider.GetProductSubscriptionsAsync(channelIdProvider.ChannelId, profile.EmailAddress);

            // A failed query counts as having no subscription; its exception is not rethrown.
            if (products.Success)
            {
                if (products.Result?.Count > 0)
	            {
		            foreach (var product in products.Result)
		            {
			            // The scan stops at the first active subscription, so the order of the
			            // remaining entries does not matter.
			            if (product.IsActive())
			            {
				            return true;
			            }
		            }
	            }
			}
        }

		return false;
	}
    #endregion
}
