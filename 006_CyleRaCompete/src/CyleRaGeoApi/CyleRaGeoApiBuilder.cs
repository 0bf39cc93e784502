using System;
using System.Net.Http;
using CyleRa.Compete.CyleRaApi;
using CyleRa.Compete.WatchApp.Core.Api;
using Refit;

namespace CyleRa.Compete.CyleRaGeoApi
{
    /// <summary>
    /// Builds the place search client; it needs no customer token and uses the same base address
    /// as <see cref="CyleRaApiSetup"/>.
    /// </summary>
    public class CyleRaGeoApiBuilder
    {
        private readonly HttpClient _client = CyleRaApiSetup.CreateClient(CyleRaApiSetup.CreatePlatformHandler(), new Uri(CyleRaApiSetup.BaseUrl));

        public ICyleRaGeoApi CyleRaGeoApiRefit => RestService.For<ICyleRaGeoApi>(_client, WatchCyleRaApiBuilder.GetRefitSettings());
    }
}
