using CyleRa.Mobile.Services.MessageHandler.Refit;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.MarketingCloud
{
    /// <summary>
    /// This interface provides the ability to retrieve subscriber key for Customer
    /// </summary>
    public interface ICyleRaSubscriberKeyApi
    {
        /// <summary>
        /// The e-mail address is a path segment, so it is URL-escaped. The result is a key-value
        /// map, not a wrapped response.
        /// </summary>
        [Get("/internal/customers/{customeremail}/subscriberkey")]
        [CustomerTokenHeader]
        Task<Dictionary<string, string>> GetCustomerSubscriberKey(string customeremail);
    }
}
