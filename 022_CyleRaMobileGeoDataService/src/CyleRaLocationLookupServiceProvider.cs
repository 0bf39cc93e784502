/*
 * Builds a lookup service on a caller-supplied HttpClient: Refit generates the API client, the
 * adapter wraps it, and the caching service wraps the adapter.
 */
using System.Net.Http;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.GeoData.Service.Refit;
using Refit;

namespace CyleRa.Mobile.GeoData.Service
{
    public class CyleRaLocationLookupServiceProvider
    {
        public LocationLookupService GetService(HttpClient httpClient)
        {
            ICyleRaLocationLookupApiRefit refitService =
                RestService.For<ICyleRaLocationLookupApiRefit>(httpClient);
            ICyleRaLocationLookupApi api = new CyleRaLocationLookupApi(refitService);
            // Each call builds a new service with empty caches.
            return new CyleRaLocationLookupService(api);
        }
    }
}
