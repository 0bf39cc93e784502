/*
 * Base class for customer profile lookups. It fetches a profile by customer id through the
 * injected profile API client and leaves the parameterless overload for subclasses to implement.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Compete.Services.GraphApi.Services {
    /// <inheritdoc cref="ICustomerProfileService"/>
    public abstract class CustomerProfileService : BaseGraphService, ICustomerProfileService
    {
        /// <summary>
        /// Set once from the constructor, which rejects null, and open to subclasses for their own
        /// parameterless overload.
        /// </summary>
        protected ICustomerProfileApi ProfileApi { get; }

        /// <summary>
        /// Create a new CustomerProfileService
        /// </summary>
        public CustomerProfileService(ICustomerProfileApi profileApi) {
            ProfileApi = profileApi ?? throw new ArgumentNullException(nameof(profileApi));
        }

        /// <inheritdoc />
        public abstract Task<CustomerProfileDetail> GetCustomerProfileAsync();
        
        /// <inheritdoc />
        public async Task<CustomerProfileDetail> GetCustomerProfileAsync(string customerId)
        {
            // Forwards customerId unchanged, wrapping the client call in the inherited
            // GetHttpRequestResult.
            return await GetHttpRequestResult(async () =>
                await ProfileApi.GetCustomerProfileAsync(customerId));
        }
    }
}
