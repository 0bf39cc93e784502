/*
 * Routes cache reads, writes and removals to one of two Akavache blob caches, chosen per call by
 * CacheLocation. Each method picks the store through GetCache and forwards to the matching
 * Akavache call. The Task methods await the observable that Akavache returns, while
 * GetOrCreateObject hands it back unawaited.
 */
using System;
using System.Reactive.Linq;
using System.Reactive;
using Akavache;

namespace Cylera.Mobile.Force.Upgrade.Provider.Cache
{
    public class AkavacheCacheService : ICacheService
    {
        /// <summary>
        /// Awaiting the Akavache observable yields the cached value or, on a miss, the result of
        /// fetchFunction, which is stored under key with the given expiry.
        /// </summary>
        public async Task<T?> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetchFunction, CacheLocation location, DateTimeOffset? expiry = null)
        {
            return await GetCache(location).GetOrFetchObject(key, fetchFunction, expiry);
        }

        public async Task<T?> GetObjectAsync<T>(string key, CacheLocation location)
        {
            return await GetCache(location).GetObject<T>(key);
        }

        public IObservable<T> GetOrCreateObject<T>(string key, Func<T> fetchFunc, CacheLocation location, DateTimeOffset? absoluteExpiration = null)
        {
            // Wraps the synchronous factory in a one-value observable so Akavache can call it on a
            // miss. The observable is returned unawaited, so the caller must subscribe to it or
            // await it.
            var localFetchFunc = fetchFunc;
            return GetCache(location).GetOrFetchObject(key, () => { return Observable.Return(localFetchFunc()); }, absoluteExpiration);
        }

        public async Task InsertObject<T>(string key, T value, CacheLocation location, DateTimeOffset? expiry = null)
        {
            await GetCache(location).InsertObject(key, value, expiry);
        }

        public async Task InvalidateAsync(string key, CacheLocation location)
        {
            await GetCache(location).Invalidate(key);
        }

        public async Task InvalidateObjectAsync<T>(string key, CacheLocation location)
        {
            await GetCache(location).InvalidateObject<T>(key);
        }

        public async Task FlushAsync(CacheLocation location)
        {
            await GetCache(location).Flush();
        }

        /// <summary>
        /// Any value other than InMemory, including an out-of-range cast, selects the persistent
        /// LocalMachine store.
        /// </summary>
        private IBlobCache GetCache(CacheLocation location)
        {
            return location == CacheLocation.InMemory
                ? BlobCache.InMemory
                : BlobCache.LocalMachine;
        }
    }
}
