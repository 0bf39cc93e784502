// Stands in for Akavache's JsonSerializationMixin: objects kept as JSON (Newtonsoft) in an IBlobCache.
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Akavache
{
    public static class JsonSerializationMixin
    {
        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.Insert(key, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)), absoluteExpiration);
        }

        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, TimeSpan expiration)
        {
            return blobCache.InsertObject(key, value, DateTimeOffset.Now + expiration);
        }

        /// <summary>
        /// Yields the object under <paramref name="key"/>; a missing or expired key fails with KeyNotFoundException.
        /// </summary>
        public static IObservable<T> GetObject<T>(this IBlobCache blobCache, string key)
        {
            return blobCache.Get(key).Select(bytes => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(bytes)));
        }

        /// <summary>
        /// Yields the cached object, or on a miss runs <paramref name="fetchFunc"/> when subscribed and caches its result.
        /// </summary>
        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<IObservable<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return Observable.Defer(() => blobCache.GetObject<T>(key))
                .Catch<T, Exception>(_ => Observable.Defer(fetchFunc)
                    .SelectMany(value => blobCache.InsertObject(key, value, absoluteExpiration).Select(__ => value)));
        }

        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetOrFetchObject(key, () => fetchFunc().ToObservable(), absoluteExpiration);
        }

        public static IObservable<T> GetOrCreateObject<T>(this IBlobCache blobCache, string key, Func<T> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.GetOrFetchObject(key, () => Observable.Return(fetchFunc()), absoluteExpiration);
        }

        public static IObservable<Unit> InvalidateObject<T>(this IBlobCache blobCache, string key)
        {
            return blobCache.Invalidate(key);
        }
    }
}
