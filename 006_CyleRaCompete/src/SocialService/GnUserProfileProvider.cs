/*
 * Gives the social services the signed-in customer's id. The authentication service is first asked
 * whether anyone is signed in, and only then for the profile, whose Guid is returned.
 */
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Services;

namespace CyleRa.Compete.SocialService
{
    /// <summary>
    /// The signed-in customer of the Compete sign-in, for the social services.
    /// </summary>
    public class GnUserProfileProvider : IGnUserProfileProvider
    {
        protected IAuthenticationService AuthenticationService { get; }

        public GnUserProfileProvider(IAuthenticationService authenticationService)
        {
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public async Task<string> GetGnUserIdAsync()
        {
            // Being signed out gives null, and so does a missing profile, so callers must treat
            // null as no customer.
            if (!await AuthenticationService.IsAuthenticated())
            {
                return null;
            }

            var profile = await AuthenticationService.GetUserProfileAsync();
            return profile?.Guid;
        }
    }
}
