/*
 * Wraps the refit product-subscription query so that every outcome returns an HttpQueryResponse
 * instead of throwing. Any results are returned as they are. A null or empty reply becomes an
 * empty list. Each caught exception is stored in the response: an ApiException with its status
 * code, and a cancellation as a TimeoutException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Subscriptions.Models;
using CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Refit;
using Cylera.Mobile.Services.Common.Models;
using Refit;

namespace CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Providers;

public class LanreDorProductApiProvider : ILanreDorProductApiProvider
{
    #region Constructor
    public LanreDorProductApiProvider(ILanreDorProductApiRefit api)
    {
        this.api = api;
    }
    #endregion

    #region Protected Properties
    protected readonly ILanreDorProductApiRefit api;
    #endregion

    #region ILanreDorProductApiProvider Members
    public async Task<HttpQueryResponse<IList<ProductSubscription>>> GetProductSubscriptionsAsync(string channelid, string customeremail)
    {
        try
        {
            var productSubscriptions = await api.GetProductSubscriptions(channelid, customeremail);
            // Both a null and an empty reply fall through to a new empty list, so a successful
            // response never carries a null list.
            if (productSubscriptions is not null && productSubscriptions.Count > 0)
	        {
		        return new HttpQueryResponse<IList<ProductSubscription>>(productSubscriptions);
	        }

            return new HttpQueryResponse<IList<ProductSubscription>>(new List<ProductSubscription>());
        }
        #region Exceptions
        catch (ApiException apiEx)
        {
            var response = new HttpQueryResponse<IList<ProductSubscription>>(apiEx, apiEx.StatusCode);
            return response;
        }
        catch (TaskCanceledException tcEx)
        {
            // HttpClient reports timeouts as TaskCanceledException. It is rewrapped as a
            // TimeoutException, with the original kept as the inner exception.
            var timeoutEx = new TimeoutException(tcEx.Message, tcEx);
            var response = new HttpQueryResponse<IList<ProductSubscription>>(timeoutEx);
            return response;
        }
        catch (Exception ex)
        {
            // This must stay last, because the more specific catches above it have to match first.
            var response = new HttpQueryResponse<IList<ProductSubscription>>(ex);
            return response;
        }
        #endregion
    }
    #endregion
}
