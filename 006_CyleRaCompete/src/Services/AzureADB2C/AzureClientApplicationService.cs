/*
 * Obtains access tokens by credential login or by refresh, and keeps the access and refresh tokens
 * in an Akavache blob cache under keys built from the customer id and email. A login or refresh
 * that returns a non-blank access token stores both tokens through SaveAccessToken, with their
 * lifetimes as cache expirations. TryGetOrRefreshSavedAccessTokenAsync reads the cached access
 * token. When the cache has no live entry, it uses the cached refresh token to get and store a new
 * one.
 */
using Akavache;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Security;

namespace CyleRa.Compete.Services.AzureADB2C
{
    public class AzureClientApplicationService : IAzureClientApplicationService
    {
        protected IBlobCache Cache { get; }
        protected ICompeteAzureADAuthApiProvider AzureADAuthApiProvider { get; }

        public AzureClientApplicationService(IBlobCache cache, ICompeteAzureADAuthApiProvider azureADAuthApiProvider)
        {
            Cache = cache ?? throw new ArgumentNullException(nameof(cache));
            AzureADAuthApiProvider = azureADAuthApiProvider ?? throw new ArgumentNullException(nameof(azureADAuthApiProvider));
        }

        public async Task<string> GetAccessTokenAsync(string customerId, string email, string password)
        {
            try
            {
                AzureAccessToken azureToken = await AzureADAuthApiProvider.GetMELRONIXAccessTokenAsync(email, password);
                if (azureToken != null && !string.IsNullOrWhiteSpace(azureToken.AccessToken))
                {
                    SaveAccessToken(azureToken, customerId, email);
                    return azureToken.AccessToken;
                }
            }
            catch { }

            // Any exception or a blank access token ends here, so callers get null rather than an
            // error.
            return null;
        }

        public async Task<string> TryGetOrRefreshSavedAccessTokenAsync(string customerId, string email)
        {
            string accessToken = null;
            try
            {
                string cacheAccessTokenKey = customerId + "_" + email + "_token";
                accessToken = await Cache.GetObject<string>(cacheAccessTokenKey);
            }
            catch (KeyNotFoundException)
            {
                try
                {
                    string cacheRefreshTokenKey = customerId + "_" + email + "_refresh_token";
                    string refreshToken = await Cache.GetObject<string>(cacheRefreshTokenKey);
                    // A failed refresh returns null from GetAccessTokenByRefreshTokenAsync. Cache
                    // exceptions of any other type propagate to the caller.
                    accessToken = await GetAccessTokenByRefreshTokenAsync(refreshToken, customerId, email);
                }
                catch (KeyNotFoundException) { }
            }

            return accessToken;
        }

        protected async Task<string> GetAccessTokenByRefreshTokenAsync(string refreshToken, string customerId, string email)
        {
            try
            {
                AzureRefreshAccessToken azureToken = await AzureADAuthApiProvider.RefreshMELRONIXAccessTokenAsync(refreshToken);
                if (azureToken != null && !string.IsNullOrWhiteSpace(azureToken.AccessToken))
                {
                    SaveAccessToken(azureToken, customerId, email);
                    return azureToken.AccessToken;
                }
            }
            catch { }

            return null;
        }

        protected void SaveAccessToken(BaseAzureAccessToken result, string customerId, string email)
        {
            // Default lifetimes in seconds. The access token default of 3600 is one hour and
            // applies when the login response's ExpiresIn does not parse.
            int expireIn = 3600;
            int refreshTokenExpireIn = 1209600; //14 days
            if (result is AzureAccessToken authResult)
            {
                if (int.TryParse(authResult.ExpiresIn, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out int tokenExpiresIn))
                {
                    expireIn = tokenExpiresIn;
                }
            }
            else if (result is AzureRefreshAccessToken refreshResult)
            {
                // The refresh response's values replace both defaults as they are, without
                // parsing.
                expireIn = refreshResult.ExpireIn;
                refreshTokenExpireIn = refreshResult.RefreshTokenExpiresIn;
            }

            string cacheAccessTokenKey = customerId + "_" + email + "_token";
            string cacheRefreshTokenKey = customerId + "_" + email + "_refresh_token";
            // These keys must match the ones read in TryGetOrRefreshSavedAccessTokenAsync. The
            // expirations make the cache drop each token once its lifetime passes.
            Cache.InsertObject(cacheAccessTokenKey, result.AccessToken, TimeSpan.FromSeconds(expireIn));
            Cache.InsertObject(cacheRefreshTokenKey, result.RefreshToken, TimeSpan.FromSeconds(refreshTokenExpireIn));
        }
    }
}
