using System.Collections.Generic;
using System.Threading.Tasks;

using Cylera.Mobile.Services.Common.Models;
using CyleRa.Compete.Services.Subscriptions.Models;

namespace CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Providers
{
    /// <summary>
    /// Returns the list inside HttpQueryResponse, where the Refit call returns the bare list; both
    /// take channel ID and email as strings.
    /// </summary>
    public interface ILanreDorProductApiProvider
    {
        /// <summary>
        /// Get the Product Subscriptions.
        /// </summary>
        /// <param name="channelid">CyleRa Channel Id</param>
        /// <param name="customeremail">Customer email</param>
        /// <returns>HttpQueryResponse<IList<ProductSubscription>></returns>
        Task<HttpQueryResponse<IList<ProductSubscription>>> GetProductSubscriptionsAsync(string channelid, string customeremail);
    }
}
