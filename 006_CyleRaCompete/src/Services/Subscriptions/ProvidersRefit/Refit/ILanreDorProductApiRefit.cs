/*
 * Refit declaration of the product subscriptions lookup. It places the channel id and customer
 * email into the URL path, sends the customer token header, and returns the parsed list of
 * ProductSubscription.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Subscriptions.Models;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Refit;

namespace CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Refit
{
    /// <summary>
    /// Headers on the interface apply to every request it declares, asking for JSON and for
    /// advanced error codes.
    /// </summary>
    [Headers("Accept: application/json", "AdvancedErrorCodes: true")]
    public interface ILanreDorProductApiRefit
    {
        /// <summary>
        /// Get product subscriptions.
        /// </summary>
        /// <param name="channelid">CyleRa Channel Id</param>
        /// <param name="customeremail">Customer email</param>
        /// <returns>Task<IList<ProductSubscription>></returns>
        [Get("/rest/channel/{channelid}/customers/{customeremail}/subscriptions")]
        [CustomerTokenHeader]
        Task<IList<ProductSubscription>> GetProductSubscriptions(string channelid, string customeremail);
    }
}
