/*
 * Wraps a Refit token API and turns any exception from a login or refresh call into a null result.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Compete.Services.AzureADB2C;
using Refit;

namespace CyleRa.Compete.Services.AzureADB2C
{
    public class CompeteAzureADAuthApiProvider : ICompeteAzureADAuthApiProvider
    {
        protected ICompeteAzureADAuthApiRefit api;

        public CompeteAzureADAuthApiProvider(ICompeteAzureADAuthApiRefit api)
        {
            this.api = api;
        }

        public async Task<AzureAccessToken> GetMELRONIXAccessTokenAsync(string username, string password)
        {
            try
            {
                // offline_access is the OpenID Connect scope that asks for a refresh token;
                // SaveAccessToken caches that token for later refreshes.
                string scope = "openid " + AzureADConstants.ClientId + " offline_access";
                return await api.GetMELRONIXCustomerTokenAsync(username, password, "password", scope, AzureADConstants.ClientId, "token id_token");
            }
            catch
            {
                return null;
            }
        }

        public async Task<AzureRefreshAccessToken> RefreshMELRONIXAccessTokenAsync(string refreshToken)
        {
            try
            {
                // Sends the client id twice along with the given refresh token. A null from here
                // makes the service return no token.
                return await api.RefreshMELRONIXCustomerTokenAsync("refresh_token", "id_token", AzureADConstants.ClientId, AzureADConstants.ClientId, refreshToken);
            }
            catch
            {
                return null;
            }
        }
    }
}
