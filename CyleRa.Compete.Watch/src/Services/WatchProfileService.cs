/*
 * Provides ICustomerProfileService on the watch by converting the profile that IWatchAuthService
 * returns into CustomerProfileDetail. A lookup by customer id answers only for that same golfer.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Compete.Watch.Services
{
    /// <summary>
    /// The golfer's profile as the watch knows it: the account the phone shares (the watch signs
    /// nobody in and knows no other golfer).
    /// </summary>
    public class WatchProfileService : ICustomerProfileService
    {
        private readonly IWatchAuthService auth;

        public WatchProfileService(IWatchAuthService auth)
        {
            // The auth service is required; null fails at construction, not on first use.
            this.auth = auth ?? throw new ArgumentNullException(nameof(auth));
        }

        public async Task<CustomerProfileDetail> GetCustomerProfileAsync()
        {
            var profile = await auth.GetUserProfile();
            // A null profile gives null. A CustomerId that is not a GUID becomes Guid.Empty
            // instead of failing.
            return profile == null ? null : new CustomerProfileDetail
            {
                CustomerId = Guid.TryParse(profile.CustomerId, out var id) ? id : Guid.Empty,
                FirstName = profile.FirstName,
                LastName = profile.LastName,
                AvatarUri = profile.PhotoUrl,
            };
        }

        public async Task<CustomerProfileDetail> GetCustomerProfileAsync(string customerId)
        {
            var profile = await GetCustomerProfileAsync();
            // For example, the signed-in golfer's id returns that profile, while any other id or
            // an unparsable string returns null. The comparison uses parsed Guids, so letter case
            // and format in customerId do not matter.
            return profile != null && Guid.TryParse(customerId, out var id) && id == profile.CustomerId ? profile : null;
        }
    }
}
