/*
 * Wraps an Akavache secure blob cache behind typed get, save and erase calls, turning the cache's
 * observables into awaitable tasks. A missing key reads as the type's default rather than an
 * error.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Cylera.Mobile.Services.Common.Providers;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    /// <summary>
    /// <see cref="ISecureCacheProvider"/> over Akavache's secure (encrypted) blob cache; values are kept as JSON.
    /// </summary>
    public class SecureCacheProvider : ISecureCacheProvider
    {
        protected readonly ISecureBlobCache cache;

        public SecureCacheProvider(ISecureBlobCache cache)
        {
            this.cache = cache ?? throw new System.ArgumentNullException(nameof(cache));
        }

        /// <summary>
        /// Only KeyNotFoundException is mapped to default; any other failure from the cache reaches
        /// the caller.
        /// </summary>
        public async Task<T> GetAsync<T>(string key)
        {
            try
            {
                return await cache.GetObject<T>(key);
            }
            catch (KeyNotFoundException)
            {
                return default;
            }
        }

        public async Task SaveAsync<T>(string key, T value) => await cache.InsertObject(key, value);

        /// <summary>
        /// Removes whatever is stored under the key.
        /// </summary>
        public async Task EraseAsync(string key) => await cache.InvalidateObject<object>(key);
    }
}
