/*
 * Declares the cache operations that AkavacheCacheService implements, each taking a CacheLocation
 * that picks the store.
 */
using System;

namespace Cylera.Mobile.Force.Upgrade.Provider.Cache
{
    /// <summary>
    /// InMemory is 0, so default(CacheLocation) means the in-memory store.
    /// </summary>
    public enum CacheLocation
    {
        InMemory = 0,
        LocalMachine = 1
    }

    public interface ICacheService
    {
        Task<T?> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetchFunction, CacheLocation location, DateTimeOffset? expiry = null);
        Task<T?> GetObjectAsync<T>(string key, CacheLocation location);
        /// <summary>
        /// Unlike its siblings, this returns an observable rather than a Task and takes a
        /// synchronous factory.
        /// </summary>
        IObservable<T> GetOrCreateObject<T>(string key, Func<T> fetchFunc, CacheLocation location, DateTimeOffset? absoluteExpiration = null);
        Task InsertObject<T>(string key, T value, CacheLocation location, DateTimeOffset? expiry = null);
        Task InvalidateAsync(string key, CacheLocation location);
        Task InvalidateObjectAsync<T>(string key, CacheLocation location);
        Task FlushAsync(CacheLocation location);
    }
}
