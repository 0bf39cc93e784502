/*
 * Loads the signed-in user's customer profile. It checks authentication, reads the authentication
 * service's user profile, and passes that profile's Guid to the base class's id-based lookup. When
 * no one is authenticated, it returns null without calling the profile API.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using Cylera.Mobile.Services.AuthenticationService;
using Refit;

namespace CyleRa.Compete.Services.SocialService;

public class CompeteCustomerProfileService : CustomerProfileService
{
    protected IAuthenticationService AuthService { get; }

    public CompeteCustomerProfileService(ICustomerProfileApi profileApi, IAuthenticationService authService) : base(profileApi)
    {
        // A null authentication service fails at construction, not at the first profile request.
        AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
    }

    public override async Task<CustomerProfileDetail> GetCustomerProfileAsync()
    {
        if (await AuthService.IsAuthenticated())
        {
            var profile = await AuthService.GetUserProfileAsync(false);
            // A missing user profile sends a null id to the base lookup.
            return await GetCustomerProfileAsync(profile?.Guid);
        }
        else
        {
            return null;
        }
    }
}
