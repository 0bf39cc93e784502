/*
 * Builds Refit clients for the watch app against the configured API base address. Construction
 * settles the JSON settings, creates one gzip-decompressing handler and one HttpClient with a
 * timeout, and keeps both for reuse. Every access to GolfCoursesApi creates a fresh Refit proxy
 * over that shared client and settings.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Util;
using Refit;

namespace CyleRa.Compete.WatchApp.Core.Api
{
    public class WatchCyleRaApiBuilder
    {
        /// <summary>
        /// Read only when a builder is constructed, so a change affects only builders created
        /// afterwards.
        /// </summary>
        public static int DefaultTimeoutSeconds { get; set; } = 30;

        private readonly HttpClient _httpClientGraph;
        private readonly RefitSettings _refitSettings;

        /// <summary>
        /// Static so other callers can reuse the same serializer configuration. By default, null
        /// properties are left out when writing.
        /// </summary>
        public static RefitSettings GetRefitSettings(JsonIgnoreCondition defaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)
        {
            // Reading matches names case-insensitively, skips unknown members, accepts numbers
            // sent as strings and trailing commas, and fails on nesting deeper than 15.
            JsonSerializerOptions jsonSerializerOptions = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true,
                DefaultIgnoreCondition = defaultIgnoreCondition,
                UnmappedMemberHandling = JsonUnmappedMemberHandling.Skip,
                NumberHandling = JsonNumberHandling.AllowReadingFromString,
                AllowTrailingCommas = true,
                MaxDepth = 15,
                Converters = { new PagingResultConverterFactory(),
                    new PagedSearchResultSetConverterFactory(),
                    new ResponseWrapperConverterFactory(),
                    new RecentSocialInteractionProfileEntryConverter(),
                    new MoneyConverter(),
                    new CurrencyConverter(),
                    new InviteConverter(),
                    new GeoSearchContextConverter(),
                    new GeoSearchResponseConverter(),
                    new HitConverter(),
                    new LeaderBoardEntryConverter(),
                    new PagingWithAggregatesResultConverterFactory(),
                    new CustomerNotificationConverter()}
            };

            return new RefitSettings
            {
                ContentSerializer = new SystemTextJsonContentSerializer(jsonSerializerOptions),
            };
        }

        /// <summary>
        /// Uses the default settings, so null properties are omitted in request bodies.
        /// </summary>
        public WatchCyleRaApiBuilder() : this(GetRefitSettings())
        {
        }

        public WatchCyleRaApiBuilder(RefitSettings refitSettings)
        {
            this._refitSettings = refitSettings;
            HttpMessageHandler standardMessageHandler = GetStandardMessageHandler();

            // The API base is the app's one setting, as for the phone's clients.
            this._httpClientGraph = GetGraphHttpClient(standardMessageHandler, CyleRa.Compete.CyleRaApi.CyleRaApiSetup.BaseUrl);

            // Has to run after the client is assigned, because it writes to _httpClientGraph.
            SetHttpClientTimeouts();
        }

        protected void SetHttpClientTimeouts()
        {
            TimeSpan timeout = TimeSpan.FromSeconds(DefaultTimeoutSeconds);
            this._httpClientGraph.Timeout = timeout;
        }

        protected HttpClient GetGraphHttpClient(HttpMessageHandler messageHandler, string baseUrl = "https://graph.example/")
        {
            // false keeps the message handler alive when this client is disposed.
            return new HttpClient(messageHandler, false)
            {
                BaseAddress = new System.Uri(baseUrl),
                DefaultRequestHeaders =
                {
                    {"Accept-Encoding", "gzip"}
                }
            };
        }

        protected HttpMessageHandler GetStandardMessageHandler()
        {
            // The handler decompresses the gzip responses that the Accept-Encoding header asks
            // for.
            return new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.GZip };
        }

        /// <summary>
        /// Creates a new proxy on each read, but they all share one HttpClient, its timeout and its
        /// base address.
        /// </summary>
        public IGolfCoursesApi GolfCoursesApi => Refit.RestService.For<IGolfCoursesApi>(this._httpClientGraph, this._refitSettings);
    }
}
