using CyleRa.Mobile.Services.MessageHandler.Refit;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Profile lookups; the detail call by id sends no customer token header, while the email
    /// lookup does.
    /// </summary>
    public interface ICustomerProfileApi
    {
        /// <summary>
        /// Gets a customer profile based on customer Id.
        /// </summary>
        /// <param name="customerId">The customer GN id.</param>
        /// <returns>A task representing the profile result.</returns>
        [Get("/api/v1/customer/profile/{customerId}/detail")]
        Task<ResponseWrapper<CustomerProfileDetail>> GetCustomerProfileAsync([AliasAs("customerId")] string customerId);

        /// <summary>
        /// Gets customers profiles based on email.
        /// </summary>
        /// <param name="request">The request containing the email addresses.</param>
        /// <returns>A task representing the profile results.</returns>
        [Post("/api/v1/customer/profile/lookup/byEmailAddresses")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IDictionary<string, CustomerProfileDetail>>> GetCustomersProfileByEmailAsync([Body]GetCustomersByEmailRequest request);
    }
}
