// Stands in for MSAL's public client application and the B2C tenant behind it: one B2C user holds this device; the
// interactive sign-in (the B2C page) signs that user in and keeps the account in memory, as MSAL's token cache does;
// the silent request answers from it and issues new tokens when they expire or a refresh is forced. Tokens are
// unsigned JWTs naming the authority, the client, the user (sub) and the user flow (tfp).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    internal sealed class PublicClientApplication : IPublicClientApplication
    {
        private static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(1);

        private readonly string clientId;
        private readonly Uri authority;
        private readonly string signInFlow;
        private readonly string tenantId;
        private readonly string userObjectId = Guid.NewGuid().ToString();
        private readonly object gate = new object();
        private AuthenticationResult signedIn;

        public PublicClientApplication(string clientId, Uri authority)
        {
            this.clientId = clientId;
            this.authority = authority;
            signInFlow = authority.Segments[^1].Trim('/');
            tenantId = authority.Segments[^2].Trim('/');
        }

        public Task<IEnumerable<IAccount>> GetAccountsAsync()
        {
            lock (gate)
            {
                return Task.FromResult<IEnumerable<IAccount>>(signedIn == null ? Array.Empty<IAccount>() : new[] { signedIn.Account });
            }
        }

        public async Task<IEnumerable<IAccount>> GetAccountsAsync(string userFlow)
        {
            return (await GetAccountsAsync()).Where(a => string.Equals(((Account)a).UserFlow, userFlow, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account)
        {
            return new AcquireTokenSilentParameterBuilder(forceRefresh =>
            {
                lock (gate)
                {
                    if (account == null || signedIn == null || account.HomeAccountId?.Identifier != signedIn.Account.HomeAccountId.Identifier)
                    {
                        throw new MsalUiRequiredException("No account or login hint was passed to the AcquireTokenSilent call.");
                    }

                    if (forceRefresh || signedIn.ExpiresOn <= DateTimeOffset.UtcNow)
                    {
                        // An expired or force-refreshed token is reissued directly here, with no
                        // refresh token and no call to a tenant, whereas MSAL redeems its cached
                        // refresh token with the identity provider.
                        signedIn = Issue(scopes);
                    }

                    return signedIn;
                }
            });
        }

        public AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes)
        {
            return new AcquireTokenInteractiveParameterBuilder(() =>
            {
                lock (gate)
                {
                    // No page is shown and no user input is awaited: every call at once signs in
                    // the device's single user, whereas MSAL waits on the B2C page and fails if
                    // the user cancels.
                    signedIn = Issue(scopes);
                    return signedIn;
                }
            });
        }

        public Task RemoveAsync(IAccount account)
        {
            lock (gate)
            {
                if (account?.HomeAccountId?.Identifier == signedIn?.Account.HomeAccountId.Identifier)
                {
                    signedIn = null;
                }
            }

            return Task.CompletedTask;
        }

        private AuthenticationResult Issue(IEnumerable<string> scopes)
        {
            var expires = DateTimeOffset.UtcNow + TokenLifetime;
            var claims = new Dictionary<string, object>
            {
                ["iss"] = authority.AbsoluteUri,
                ["aud"] = clientId,
                ["sub"] = userObjectId,
                ["tfp"] = signInFlow,
                ["exp"] = expires.ToUnixTimeSeconds(),
                ["jti"] = Guid.NewGuid().ToString("N")
            };
            var idToken = Jwt(claims);
            claims["scp"] = string.Join(" ", scopes ?? Array.Empty<string>());
            var account = new Account(new AccountId($"{userObjectId}-{signInFlow.ToLowerInvariant()}.{tenantId}"), signInFlow);
            return new AuthenticationResult(Jwt(claims), idToken, account, expires);
        }

        private static string Jwt(Dictionary<string, object> claims)
        {
            static string Part(object value) => Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            return Part(new { alg = "none", typ = "JWT" }) + "." + Part(claims) + ".";
        }
    }
}
