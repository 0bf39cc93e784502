/*
 * Refit client that fetches marketing-cloud custom-object rows whose customerID equals the given
 * customer id.
 */
using System.Threading.Tasks;
using CyleRa.Business.MarketingCloud.Services;
using Refit;

namespace CyleRa.Business.MarketingCloud.Services
{
    [Headers("Accept: application/json", "AdvancedErrorCodes: true")]
    public interface ICustomCyleRaCustomerSmsOptInApiRefit
    {
        /// <summary>
        /// Refit fills the bare Bearer header from its configured authorization header value
        /// getter.
        /// </summary>
        [Get("/data/v1/customobjectdata/key/7E0DDAF6-60DF-4D74-83CC-833E5B246EEE/rowset?$filter=customerID eq '{customerId}'")]
        [Headers("Authorization: Bearer")]
        Task<SfmcApiCustomerSubscriptionResponse> GetSubscriberKeysByCustomerIdAsync(string customerId);
    }
}
