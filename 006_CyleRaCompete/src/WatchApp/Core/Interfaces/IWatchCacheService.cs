/*
 * Generic keyed object cache for the watch; inserts may take an optional expiration time span.
 */
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public interface IWatchCacheService
    {
        Task<T> GetObject<T>(string cacheKey);

        Task InsertObject<T>(string cacheKey, T value, TimeSpan? expiration = null);

        Task InvalidateObject<T>(string cacheKey);
    }
}
