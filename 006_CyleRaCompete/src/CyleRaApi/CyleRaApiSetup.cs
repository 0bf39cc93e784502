/*
 * Builds the app's typed HTTP API clients with Refit over three HttpClients created once per
 * instance. The customer client sends to the base address through GnTokenMessageHandler, the pools
 * client to the pools address through its own token handler, and the plain client to the base
 * address with no token handler. Each client gets its own decompressing HttpClientHandler plus the
 * shared timeout and Refit settings from the builder class. The API properties hold nothing: every
 * read asks RestService.For for a fresh proxy over one of the shared clients.
 */
using System;
using System.Net;
using System.Net.Http;
using CyleRa.ActivityFeed.Client.Refit;
using CyleRa.Compete.Services.AzureADB2C;
using CyleRa.Compete.Services.CyleRaAPI;
using CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit;
using CyleRa.Compete.Services.GolfIdService;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.GraphApi.Refit.Customer;
using CyleRa.Compete.Services.GraphApi.Refit.Scoring;
using CyleRa.Compete.Services.MarketingCloud;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Compete.Services.NotificationsService;
using CyleRa.Compete.Services.Pools.Refit;
using CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Refit;
using CyleRa.Compete.Services.WKWs.Impl;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.WatchApp.Core.Api;
using CyleRa.Mobile.GeoData.Service.Refit;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using Cylera.Mobile.Notification.Service.Refit;
using Cylera.Social.Providers.Refit;
using Refit;

namespace CyleRa.Compete.CyleRaApi
{
    /// <summary>
    /// Creates the app's Refit clients, all but the pools server's against one base address (the setting
    /// <see cref="BaseUrlSetting"/>). Customer API calls go through <see cref="GnTokenMessageHandler"/>,
    /// the MELRONIX calls through the MELRONIX bearer handler, the sign-in provider calls plainly.
    /// Each property builds a new client over the shared HttpClients.
    /// </summary>
    public class CyleRaApiSetup
    {
        /// <summary>
        /// Environment variable naming the API base address; unset means the backend on this machine.
        /// </summary>
        public const string BaseUrlSetting = "CYLERA_API_BASE_URL";

        public const string DefaultBaseUrl = "http://127.0.0.1:5080/";

        /// <summary>
        /// Environment variable naming the pools (MELRONIX) server's base address; unset means its own service address.
        /// </summary>
        public const string PoolsBaseUrlSetting = "CYLERA_POOLS_BASE_URL";

        /// <summary>
        /// One settings object for every client, so all APIs serialize the same way.
        /// </summary>
        private readonly RefitSettings _refitSettings;
        private readonly HttpClient _gnClient;
        private readonly HttpClient _melronixClient;
        private readonly HttpClient _plainClient;

        public CyleRaApiSetup()
        {
            // The base address is read once here, so changing the variable later affects only
            // instances built afterwards; a value that is not an absolute URI makes the Uri
            // constructor throw and fails construction.
            var baseUri = new Uri(BaseUrl);
            _refitSettings = WatchCyleRaApiBuilder.GetRefitSettings();

            // Kept in a property so callers can reach the same handler instance the customer
            // client sends through.
            GnTokenMessageHandler = new GnTokenMessageHandler(CreatePlatformHandler());
            _gnClient = CreateClient(GnTokenMessageHandler, baseUri);
            // The pools address falls back to the pools service constant only when its variable is
            // unset.
            _melronixClient = CreateClient(new MELRONIXTokenMessageHandler(CreatePlatformHandler()), new Uri(Environment.GetEnvironmentVariable(PoolsBaseUrlSetting) ?? Services.WKWs.Constants.ServiceUri));
            // Same base address as the customer client, but requests skip the customer token
            // handler.
            _plainClient = CreateClient(CreatePlatformHandler(), baseUri);
        }

        /// <summary>
        /// The base address from <see cref="BaseUrlSetting"/>, or <see cref="DefaultBaseUrl"/>.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                var url = Environment.GetEnvironmentVariable(BaseUrlSetting);
                // Unset, empty and whitespace-only values all fall back to DefaultBaseUrl; any
                // other text is returned as is, untrimmed.
                return string.IsNullOrWhiteSpace(url) ? DefaultBaseUrl : url;
            }
        }

        public GnTokenMessageHandler GnTokenMessageHandler { get; }

        /// <summary>
        /// Each call returns a new handler, so the three clients share no handler or connection
        /// pool; gzip and deflate responses are decompressed before Refit reads them.
        /// </summary>
        internal static HttpMessageHandler CreatePlatformHandler() => new HttpClientHandler
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
        };

        /// <summary>
        /// The timeout applies per request and is fixed when each client is built; BaseAddress lets
        /// Refit's relative paths resolve against it.
        /// </summary>
        internal static HttpClient CreateClient(HttpMessageHandler handler, Uri baseUri) => new HttpClient(handler)
        {
            BaseAddress = baseUri,
            Timeout = TimeSpan.FromSeconds(WatchCyleRaApiBuilder.DefaultTimeoutSeconds)
        };

        /// <summary>
        /// Creates a new Refit proxy per call over the one customer client, so every API built here
        /// shares its handler, base address and timeout.
        /// </summary>
        private T Gn<T>() => RestService.For<T>(_gnClient, _refitSettings);

        public ICyleRaAuthenticationApiRefit CyleRaAuthenticationAccountApi => Gn<ICyleRaAuthenticationApiRefit>();
        public ICyleRaEmailOptInApiRefit CyleRaEmailOptInApi => Gn<ICyleRaEmailOptInApiRefit>();
        public ICyleRaLocationLookupApiRefit CyleRaLocationLookupApi => Gn<ICyleRaLocationLookupApiRefit>();
        public ISocialFriendshipApiProviderRefit SocialFriendshipApiProviderRefit => Gn<ISocialFriendshipApiProviderRefit>();
        public ISocialReservationApiProviderRefit SocialReservationApiProviderRefit => Gn<ISocialReservationApiProviderRefit>();
        public ISocialUserProfileApiProviderRefit SocialUserProfileApiProviderRefit => Gn<ISocialUserProfileApiProviderRefit>();
        public ISocialPrivacySettingsApiProviderRefit SocialPrivacySettingsApiProviderRefit => Gn<ISocialPrivacySettingsApiProviderRefit>();
        public IActivityFeedServiceRefit ActivityFeedServiceApi => Gn<IActivityFeedServiceRefit>();
        public ICompeteFacilityProviderRefit CompeteFacilityProviderRefit => Gn<ICompeteFacilityProviderRefit>();
        public ICustomerFriendsApi CustomerFriendsApi => Gn<ICustomerFriendsApi>();
        public ICustomerProfileApi CustomerProfileApi => Gn<ICustomerProfileApi>();
        public IGolfCoursesApi GolfCoursesApi => Gn<IGolfCoursesApi>();
        public IPlayerRoundsApi PlayerRoundsApi => Gn<IPlayerRoundsApi>();
        public IPlayerRoundStatsApi PlayerRoundStatsApi => Gn<IPlayerRoundStatsApi>();
        public ICompetitionsApi CompetitionsApi => Gn<ICompetitionsApi>();
        public ICompetitionDivisionsApi CompetitionDivisionsApi => Gn<ICompetitionDivisionsApi>();
        public ICompetitionEntriesApi CompetitionEntriesApi => Gn<ICompetitionEntriesApi>();
        public ICompetitionInvitesApi CompetitionInvitesApi => Gn<ICompetitionInvitesApi>();
        public ICompetitionLeaderboardsApi CompetitionLeaderboardsApi => Gn<ICompetitionLeaderboardsApi>();
        public ICompetitionScorecardsApi CompetitionScorecardsApi => Gn<ICompetitionScorecardsApi>();
        public IInvitesRefitApi InvitesRefitApi => Gn<IInvitesRefitApi>();
        public ISideGamesApi SideGamesApi => Gn<ISideGamesApi>();
        public ISideGameChallengesApi ChallengesApi => Gn<ISideGameChallengesApi>();
        public ICustomerOffPlatformContactApi CustomerOffPlatformContactApi => Gn<ICustomerOffPlatformContactApi>();
        /// <summary>
        /// Served by the customer client and base address, not by the pools client the next
        /// property uses.
        /// </summary>
        public IWKWPoolsApiRefit MELRONIXPoolsApiRefit => Gn<IWKWPoolsApiRefit>();
        public IGolfOutingsApi GolfOutingsApi => Gn<IGolfOutingsApi>();
        public ILinkedHandicapApi LinkedHandicapApi => Gn<ILinkedHandicapApi>();
        public IGNNotificationsAPI GNNotificationsApi => Gn<IGNNotificationsAPI>();
        public ICompeteDevicesNotificationsRestApi CompeteDevicesNotificationsRestApi => Gn<ICompeteDevicesNotificationsRestApi>();
        public INotificationApiProviderRefit NotificationApiProviderRefit => Gn<INotificationApiProviderRefit>();
        public ILanreDorProductApiRefit LanreDorProductApiRefit => Gn<ILanreDorProductApiRefit>();
        public ICyleRaSubscriberKeyApi SubscriberKeyApi => Gn<ICyleRaSubscriberKeyApi>();
        public ICompeteNotificationApiRefit CompeteNotificationApiRefit => Gn<ICompeteNotificationApiRefit>();

        public IWKWApiRefit MELRONIXApiRefit => RestService.For<IWKWApiRefit>(_melronixClient, _refitSettings);

        /// <summary>
        /// These two go to the base address without the customer token handler.
        /// </summary>
        public ICompeteAzureADAuthApiRefit CompeteAzureADAuthApiRefit => RestService.For<ICompeteAzureADAuthApiRefit>(_plainClient, _refitSettings);
        public IGolfIdApi GolfIdApi => RestService.For<IGolfIdApi>(_plainClient, _refitSettings);
    }
}
