/*
 * Stores and reads sign-in credentials under a caller-chosen key by passing to
 * SecureCacheProvider's generic get, save and erase with the value type fixed to
 * AuthenticationCredentials. A key with nothing stored reads as that type's default instead of
 * throwing.
 */
using System.Threading.Tasks;
using Akavache;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    /// <summary>
    /// Keeps the sign-in credentials in the secure cache, one entry per key.
    /// </summary>
    public class AuthenticationCacheProvider : SecureCacheProvider, IAuthenticationCacheProvider
    {
        public AuthenticationCacheProvider(ISecureBlobCache cache) : base(cache)
        {
        }

        public Task<AuthenticationCredentials> GetLoginAsync(string cacheKey) => GetAsync<AuthenticationCredentials>(cacheKey);

        /// <summary>
        /// Saving under an existing key replaces the credentials stored there.
        /// </summary>
        public Task SaveLoginAsync(string cacheKey, AuthenticationCredentials credentials) => SaveAsync(cacheKey, credentials);

        public Task EraseLoginAsync(string cacheKey) => EraseAsync(cacheKey);
    }
}
