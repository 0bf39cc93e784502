// Stands in for Akavache's HttpMixin: downloads kept in an IBlobCache under their URL.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;

namespace Akavache
{
    public static class HttpMixin
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Yields the body of <paramref name="url"/>, from the cache unless <paramref name="fetchAlways"/>; a fresh
        /// download is cached until <paramref name="absoluteExpiration"/>. A non-success status fails the observable.
        /// </summary>
        public static IObservable<byte[]> DownloadUrl(this IBlobCache blobCache, string url, IDictionary<string, string> headers = null, bool fetchAlways = false, DateTimeOffset? absoluteExpiration = null)
        {
            var download = Observable.FromAsync(async token =>
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, url);
                foreach (var header in headers ?? new Dictionary<string, string>())
                {
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                using var response = await client.SendAsync(request, token).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
            }).SelectMany(bytes => blobCache.Insert(url, bytes, absoluteExpiration).Select(_ => bytes));
            return fetchAlways ? download : Observable.Defer(() => blobCache.Get(url)).Catch<byte[], Exception>(_ => download);
        }
    }
}
