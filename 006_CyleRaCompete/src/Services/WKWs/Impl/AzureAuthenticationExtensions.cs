/*
 * Helpers over MSAL types that accept null: one reads an account's home identifier, and the other
 * picks a bearer token.
 */
using CyleRa.Compete.Services.WKWs.Interfaces;
using Microsoft.Identity.Client;

namespace CyleRa.Compete.Services.WKWs.Impl
{
    public static class AzureAuthenticationExtensions
    {
        public static string GetAccountId(this IAccount account)
        {
            return account?.HomeAccountId?.Identifier;
        }

        public static string GetBearerToken(this AuthenticationResult result)
        {
            // Prefers the ID token, then falls back to the access token. Returns null when the
            // result is null or both tokens are null.
            return result?.IdToken ?? result?.AccessToken;
        }
    }
}
