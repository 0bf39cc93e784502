/*
 * Builds the app's service registry. A static class gives a shared DependencyLoader two callbacks:
 * one fills the Locator with every module's services, and one runs afterwards to configure
 * services that have to be resolved first. RegisterCommonDependencies calls the module
 * registrations in a fixed sequence. Most of them only map interfaces to implementation types, but
 * some build objects and store them as ready instances. RegisterCoursePlayModule resolves earlier
 * registrations, so it depends on that sequence. The post-register step then resolves services to
 * set a static alert presenter, the hardware usage level and competition defaults loaded from
 * remote settings, and all shared state ends up in the Locator or in static properties of other
 * classes.
 */
using System;
using System.Collections.Generic;
using Akavache;
using Cylera.Mobile.Force.Upgrade.Model;
using Cylera.Mobile.Force.Upgrade.Provider.Cache;
using CyleRa.Mobile.GeoData.Service;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.GeoData.Service.Refit;
using CyleRa.Mobile.ImageService;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Notification.Service.Refit;
using Cylera.Mobile.Notification.ViewModel.Service;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.Common.Providers;
using CyleRa.ActivityFeed.Client;
using CyleRa.ActivityFeed.Client.Refit;
using CyleRa.Compete.Achievements.Interfaces;
using CyleRa.Compete.Achievements.Services;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Services.AzureADB2C;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Services;
using CyleRa.Compete.Services.Facilities.ProvidersRefit.Providers;
using CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit;
using CyleRa.Compete.Services.GolfIdService;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.GraphApi.Refit.Customer;
using CyleRa.Compete.Services.GraphApi.Refit.Scoring;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Services.GraphApi.Services.Scoring;
using CyleRa.Compete.Services.Invites.Interfaces;
using CyleRa.Compete.Services.Invites.Services;
using CyleRa.Compete.Services.MarketingCloud;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Compete.Services.NotificationsService;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Services.Pools.Refit;
using CyleRa.Compete.Services.ReviewApp;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Services;
using CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Providers;
using CyleRa.Compete.Services.Subscriptions.ProvidersRefit.Refit;
using CyleRa.Compete.Services.Subscriptions.Services;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Compete.Services.Weather.Services;
using CyleRa.Compete.Services.WKWs.Impl;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Services;
using CyleRa.Compete.Common;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using AmazonS3RepositoryBuilder = CyleRa.Compete.PhotoRepository.AmazonS3RepositoryBuilder;
using AccountCreationConfigurationProvider = CyleRa.Compete.Services.Authentication.Services.AccountCreationConfigurationProvider;
using DefaultCountryService = CyleRa.Compete.Services.Authentication.Services.DefaultCountryService;
using CyleRaAccountEmailOptInAccessTokenProvider = CyleRa.Compete.Common.CyleRaAccountEmailOptInAccessTokenProvider;
using DeepLinkService = CyleRa.Compete.DeepLinking.Services.DeepLinkService;
using ICompeteDeviceNotificationApiProvider = CyleRa.Compete.Services.NotificationsService.ICompeteDeviceNotificationApiProvider;
using CompeteDeviceNotificationApiProvider = CyleRa.Compete.Services.NotificationsService.CompeteDeviceNotificationApiProvider;
using ICompeteNotificationApiRefit = CyleRa.Compete.Services.NotificationApi.ICompeteNotificationApiRefit;
using CompeteFacilityProvider = CyleRa.Compete.Services.Facilities.ProvidersRefit.Providers.CompeteFacilityProvider;
using ICompeteFacilityProvider = CyleRa.Compete.Services.Facilities.ProvidersRefit.Providers.ICompeteFacilityProvider;
using ICompeteFacilityProviderRefit = CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit.ICompeteFacilityProviderRefit;
using FeatureItem = CyleRa.Compete.Navigation.Models.FeatureItem;
using AppVersionServiceProvider = CyleRa.Compete.Services.ForceUpgrade.AppVersionServiceProvider;
using CacheService = CyleRa.Compete.Services.ForceUpgrade.CacheService;
using IAppVersionApiProvider = Cylera.Mobile.Force.Upgrade.Model.IAppVersionApiProvider;
using DeepLinkParser = CyleRa.Compete.DeepLinking.Services.DeepLinkParser;
using CompeteRoundSetupService = CyleRa.Compete.Services.CoursePlay.Services.CompeteRoundSetupService;
using CompeteRoundScoringCache = CyleRa.Compete.Services.CoursePlay.Services.CompeteRoundScoringCache;
using CompeteRoundScoringService = CyleRa.Compete.Services.CoursePlay.Services.CompeteRoundScoringService;
using CompeteRoundGameManager = CyleRa.Compete.Services.CoursePlay.Services.CompeteRoundGameManager;
using RoundSettingsService = CyleRa.Compete.Services.CoursePlay.Services.RoundSettingsService;
using FinalResultsService = CyleRa.Compete.Services.CoursePlay.Services.FinalResultsService;
using MockedAchievementService = CyleRa.Compete.Achievements.Services.MockedAchievementService;
using OpenWeatherMapService = CyleRa.Compete.Services.Weather.Services.OpenWeatherMapService;
using AccountValidationApiErrorService = CyleRa.Mobile.Services.AuthenticationServiceRefit.AccountValidationApiErrorService;

namespace CyleRa.Compete.Bootstrapping
{
    /// <summary>
    /// Holds no fields of its own. Everything it builds is either stored in the Locator, in Splat's
    /// mutable locator, or in static properties of other classes, so calling the registration
    /// methods again would register the same types a second time.
    /// </summary>
    public static class ModuleLoader
    {
        /// <summary>
        /// Runs once, before Loader is first read, so both callbacks are attached before any caller
        /// can get the loader. Only method groups are assigned here; nothing is registered until
        /// the loader invokes RegisterCommon and PostRegister.
        /// </summary>
        static ModuleLoader()
        {
            Loader = new DependencyLoader();
            Loader.RegisterCommon = RegisterCommonDependencies;
            Loader.PostRegister = FinalizeRegistrations;
        }

        /// <summary>
        /// Get-only and assigned only in the static constructor, so every caller gets the same
        /// DependencyLoader carrying the same two callbacks.
        /// </summary>
        public static DependencyLoader Loader { get; }

        /// <summary>
        /// Runs each module's registration in this fixed sequence. Most steps only record mappings,
        /// but RegisterCoursePlayModule calls Locator.Get for caches, authentication, image, player
        /// round and competition services. It must therefore stay after RegisterCommonServices,
        /// RegisterAuthenticationModule and RegisterGraphApi, or it would ask the Locator for types
        /// that are not yet registered.
        /// </summary>
        private static void RegisterCommonDependencies()
        {
            // main application services
            RegisterMainApplicationServices();

            // setup for core round services
            RegisterDataProcessors();

            // Deep Link services
            RegisterDeepLinkingService();

            // setup for device data
            RegisterDeviceDataServices();

            // setup for recording data
            RegisterDataRecordingService();

            // general helper services
            RegisterCommonServices();
            
            // authentication module
            RegisterAuthenticationModule();

            // cylera api refit module
            RegisterCyleRaApi();
            
            // compete api
            RegisterCompeteModule();

            // social module
            RegisterSocialModule();

            // graph api
            RegisterGraphApi();

            // course play module
            RegisterCoursePlayModule();

            // activity feed module
            RegisterActivityFeedModule();

            // achievement module
            RegisterAchievementModule();

            // weather service
            RegisterWeatherService();

            // push services
            RegisterPushServices();
            
            // notifications
            RegisterNotificationModule();

            // lanredor subscriptions
            RegisterLanreDorSubscriptions();

            // Azure AD B2C service
            RegisterAzureADWKWService();

            // Compete App version upgrade service
            RegisterForceUpgradeService();

            // MELRONIX services
            RegisterMELRONIXServices();

            // Register Marketing cloud services
            RegisterMarketingCloud();

            // Register watch service
            RegisterWatchService();

            // register golf id services
            RegisterGolfIdServices();
        }

        /// <summary>
        /// Every step here resolves services from the Locator, so it is meant to run only after
        /// RegisterCommonDependencies has filled it. IAlertPresenter, DeviceHardwareCoordinator and
        /// IRemoteConfigService must all be resolvable by the time this runs.
        /// </summary>
        private static void FinalizeRegistrations()
        {
            ConfigureCoreServices();
            ConfigureDeviceDataServices();
            // LoadAppSettingsData is async void, so it returns at its first incomplete await.
            // FinalizeRegistrations can therefore finish before the remote settings arrive, and
            // code that reads CompetitionDefaults right afterwards may still see the earlier
            // values.
            LoadAppSettingsData();
        }

        /// <summary>
        /// Builds the feature service and sets its main features before registering it, so anything
        /// that resolves IFeatureService gets an object already holding these five items.
        /// </summary>
        private static void RegisterMainApplicationServices()
        {
            var featureService = new Services.Feature.FeatureService();
            // A HashSet stores each item once, so listing a feature twice would not add it twice.
            // A HashSet also keeps no guaranteed order, so the order written here carries no
            // meaning once the items are in the set.
            featureService.SetMainFeatures(new HashSet<FeatureItem>
            {
                FeatureItem.Competitions,
                FeatureItem.Invites,
                FeatureItem.Play,
                FeatureItem.Stats,
                FeatureItem.Account
            });

            // Unlike most instance registrations in this class, no lifetime manager is passed, so
            // the Locator's default applies to this object.
            Locator.RegisterInstance<Services.Feature.IFeatureService>(featureService);
        }

        private static void RegisterDataProcessors()
        {
            // Only the double-tap detector uses TransientTypeManager; the swing detector and the
            // three scoring agents use SingletonTypeManager. All five are registered as concrete
            // types with no interface, so consumers must request the class itself.
            Locator.RegisterType<DataProcessing.Detectors.DeviceDoubleTapDetector>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<DataProcessing.Detectors.GolfSwingDetector>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Services.AutoScoring.Agents.CourseActivityAgent>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Services.AutoScoring.Agents.HoleActivityAgent>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Services.AutoScoring.Agents.AutoScoringAgent>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterDeepLinkingService()
        {
            // The parser is passed to the service's constructor, while the filter and the open
            // predicate are set through the object initializer. Both are therefore in place before
            // the instance is registered.
            var parser = new DeepLinkParser();
            // setup filter: do not open what is not specified in routes list
            var deepLinkFilter = new DeepLinkFilter();
            // Accepts any link whose parsed Type is anything but DeepLinkType.Unknown. For
            // example, a link the parser classes as Unknown makes this return false, while any
            // recognised type returns true.
            Func<CyleRa.Compete.DeepLinking.Models.DeepLink, bool> canOpenDeepLinkCallback =
                (deepLink) => deepLink.Type != DeepLinkType.Unknown;
            // The local is named like the interface but holds the concrete DeepLinkService with
            // its filter and predicate already set.
            var iDeepLinkService = new DeepLinkService(parser)
            {
                UriFilter = deepLinkFilter,
                ShouldOpenDeepLink = canOpenDeepLinkCallback
            };

            // Registered as a ready instance, so every IDeepLinkService consumer gets this
            // configured object. A type registration of DeepLinkService would construct the
            // service without the UriFilter and ShouldOpenDeepLink values set here.
            Locator.RegisterInstance<IDeepLinkService>(iDeepLinkService, LifetimeManagers.SingletonInstanceManager);
        }

        private static void RegisterDeviceDataServices()
        {
            // Registered as a concrete type; ConfigureDeviceDataServices later resolves this same
            // registration to set its usage level.
            Locator.RegisterType<Device.Services.Managers.DeviceHardwareCoordinator>(LifetimeManagers.SingletonTypeManager);
            // DeviceDataAggregator backs two interfaces and DeviceDataService backs the listener
            // and data-service interfaces, each through its own registration. Whether those
            // interfaces resolve to one shared object depends on how the Locator's
            // SingletonTypeManager keys its instances.
            Locator.RegisterType<Device.Data.Interfaces.IDeviceDataProvider, Device.Data.Services.DeviceDataAggregator>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Device.Data.Interfaces.ISensorDataAggregator, Device.Data.Services.DeviceDataAggregator>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Device.Data.Interfaces.IDeviceDataService, Device.Services.Services.DeviceDataService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Device.Services.Interfaces.IDeviceLocationListener, Device.Services.Services.DeviceDataService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Device.Services.Interfaces.IDeviceMovementListener, Device.Services.Services.DeviceDataService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Device.Services.Interfaces.IDeviceMovementListener, Device.Services.Services.DeviceDataService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterDataRecordingService()
        {
            // This is the only binding for IDataRecordsService, so changing the implementation
            // here changes it for every consumer that resolves that interface.
            Locator.RegisterType<DataRecording.Interfaces.IDataRecordsService, DataRecording.Services.TransientMemoryDataRecordsService>(LifetimeManagers.SingletonTypeManager);
        }
        
        private static void RegisterCommonServices()
        {
            // TypeNameHandling.Auto makes Json.NET write a $type entry whenever an object's
            // runtime type differs from its declared type, and read that entry back when
            // deserializing, so polymorphic values round-trip. For example, a property declared as
            // a base type that holds a derived object gets $type, while a property holding exactly
            // its declared type does not.
            var serializerSettings = new Newtonsoft.Json.JsonSerializerSettings
            {
                TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto,
            };
            // Registered directly on Splat's mutable locator rather than through Locator. The
            // factory lambda returns the captured settings object, so every resolution gets the
            // same instance.
            Splat.Locator.CurrentMutable.Register(() => serializerSettings, typeof(Newtonsoft.Json.JsonSerializerSettings));

            // BlobCache.Secure is Akavache's encrypted cache. The same object is registered under
            // both ISecureBlobCache and IBlobCache, so code that asks for the plain IBlobCache
            // also reads and writes the secure store.
            var iSecureBlobCache = BlobCache.Secure;
            Locator.RegisterInstance<ISecureBlobCache>(iSecureBlobCache, LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterInstance<IBlobCache>(iSecureBlobCache, LifetimeManagers.SingletonInstanceManager);

            // CacheService here is the alias from the using list at the top, which points to the
            // ForceUpgrade namespace. Those aliases decide which class each short name means, so
            // editing them silently changes what gets registered.
            Locator.RegisterType<ICacheService, CacheService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ISecureCacheProvider, CyleRa.Mobile.Services.AuthenticationServiceRefit.SecureCacheProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IAppVersionService, CyleRa.Compete.Common.AppVersionService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IChannelIdProvider, ChannelIdProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICyleRaLocationLookupApi, CyleRaLocationLookupApi>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ILocationLookupService, LocationLookupService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IGolferImageService, CyleRa.Compete.PhotoRepository.GolferImageService>(LifetimeManagers.SingletonTypeManager);
            // Both names are written in full to pick the Compete.Services.Common navigation types
            // over any same-named types brought in by the using directives.
            Locator.RegisterType<Compete.Services.Common.INavigationService, Compete.Services.Common.NavigationService>(LifetimeManagers.SingletonTypeManager);
            // The data container is built by hand with DataPolicy.Default and registered as an
            // instance, so its policy is fixed here rather than chosen by the Locator.
            Locator.RegisterInstance<IDataContainer>(new Services.DataContainer.Services.DataContainerService(Services.DataContainer.Interfaces.DataPolicy.Default), LifetimeManagers.SingletonInstanceManager);
        }

        private static void RegisterAuthenticationModule()
        {
            // Holds three account page addresses plus the titles and texts for the success,
            // general error and validation error messages. It is built once from literals and
            // registered as a single instance.
            var passwordRecoverySettings = new PasswordRecoverySettings
            {
                LoginUrl = "https://www.teetimes.example/customer/login",
                ForgotPasswordUrl = "https://www.teetimes.example/account/forgot-password",
                ResetPasswordUrl = "https://www.teetimes.example/account/reset-password",
                TitleSuccessText = "Check Your Email",
                SuccessText = "You will receive an email with instructions shortly",
                TitleErrorText = "Error",
                GeneralErrorText = "An unknown error occurred",
                TitleValidationErrorText = "Invalid email address",
                ValidationErrorText = "Please enter a valid email address",
            };

            // IAuthenticationApiProvider here, and IAuthenticationCacheProvider two lines below,
            // pass no lifetime manager, so they get the Locator's default lifetime. The
            // authentication service itself uses SingletonTypeManager.
            Locator.RegisterType<IAuthenticationApiProvider, AuthenticationApiProvider>();
            Locator.RegisterType<IAuthenticationService, Cylera.Mobile.Services.AuthenticationService.AuthenticationService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IAuthenticationCacheProvider, AuthenticationCacheProvider>();
            // AccountValidationService is used as the key and AccountValidationApiErrorService as
            // the implementation. Consumers must request that key type to get this subclass.
            Locator.RegisterType<AccountValidationService, AccountValidationApiErrorService>(LifetimeManagers.SingletonTypeManager);
            // The generic type is inferred as PasswordRecoverySettings, so consumers resolve the
            // settings by the concrete class; no interface is registered for them.
            Locator.RegisterInstance(passwordRecoverySettings, LifetimeManagers.SingletonInstanceManager);
            
            Locator.RegisterType<IAccountCreationConfigurationProvider, AccountCreationConfigurationProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICyleRaEmailOptInAccessTokenProvider, CyleRaAccountEmailOptInAccessTokenProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IDefaultCountryService, DefaultCountryService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterCyleRaApi()
        {
            // Each API client registered below is a property of this one setup object, except the
            // geo API client, which comes from the separate builder on the next line.
            var cyleRaApiSetup = new CyleRaApi.CyleRaApiSetup();
            var cyleRaGeoApiBuilder = new CyleRaGeoApi.CyleRaGeoApiBuilder();

            // These are ready-made client instances registered with no lifetime argument. The
            // service and provider registrations in later methods map the interfaces that sit on
            // top of these client interfaces.
            Locator.RegisterInstance<ICyleRaAuthenticationApiRefit>(cyleRaApiSetup.CyleRaAuthenticationAccountApi);
            Locator.RegisterInstance<ICyleRaEmailOptInApiRefit>(cyleRaApiSetup.CyleRaEmailOptInApi);
            Locator.RegisterInstance<ICyleRaLocationLookupApiRefit>(cyleRaApiSetup.CyleRaLocationLookupApi);
            Locator.RegisterInstance<Cylera.Social.Providers.Refit.ISocialFriendshipApiProviderRefit>(cyleRaApiSetup.SocialFriendshipApiProviderRefit);
            Locator.RegisterInstance<Cylera.Social.Providers.Refit.ISocialReservationApiProviderRefit>(cyleRaApiSetup.SocialReservationApiProviderRefit);
            Locator.RegisterInstance<Cylera.Social.Providers.Refit.ISocialUserProfileApiProviderRefit>(cyleRaApiSetup.SocialUserProfileApiProviderRefit);
            Locator.RegisterInstance<Cylera.Social.Providers.Refit.ISocialPrivacySettingsApiProviderRefit>(cyleRaApiSetup.SocialPrivacySettingsApiProviderRefit);
            Locator.RegisterInstance<CyleRaGeoApi.ICyleRaGeoApi>(cyleRaGeoApiBuilder.CyleRaGeoApiRefit);
            Locator.RegisterInstance<IActivityFeedServiceRefit>(cyleRaApiSetup.ActivityFeedServiceApi);
            Locator.RegisterInstance<ICompeteFacilityProviderRefit>(cyleRaApiSetup.CompeteFacilityProviderRefit);
            Locator.RegisterInstance<ICustomerFriendsApi>(cyleRaApiSetup.CustomerFriendsApi);
            Locator.RegisterInstance<ICustomerProfileApi>(cyleRaApiSetup.CustomerProfileApi);
            Locator.RegisterInstance<IGolfCoursesApi>(cyleRaApiSetup.GolfCoursesApi);
            Locator.RegisterInstance<IPlayerRoundsApi>(cyleRaApiSetup.PlayerRoundsApi);
            Locator.RegisterInstance<IPlayerRoundStatsApi>(cyleRaApiSetup.PlayerRoundStatsApi);
            Locator.RegisterInstance<ICompetitionsApi>(cyleRaApiSetup.CompetitionsApi);
            Locator.RegisterInstance<ICompetitionDivisionsApi>(cyleRaApiSetup.CompetitionDivisionsApi);
            Locator.RegisterInstance<ICompetitionEntriesApi>(cyleRaApiSetup.CompetitionEntriesApi);
            Locator.RegisterInstance<ICompetitionInvitesApi>(cyleRaApiSetup.CompetitionInvitesApi);
            Locator.RegisterInstance<ICompetitionLeaderboardsApi>(cyleRaApiSetup.CompetitionLeaderboardsApi);
            Locator.RegisterInstance<ICompetitionScorecardsApi>(cyleRaApiSetup.CompetitionScorecardsApi);
            Locator.RegisterInstance<IInvitesRefitApi>(cyleRaApiSetup.InvitesRefitApi);
            Locator.RegisterInstance<ISideGamesApi>(cyleRaApiSetup.SideGamesApi);
            Locator.RegisterInstance<ISideGameChallengesApi>(cyleRaApiSetup.ChallengesApi);
            Locator.RegisterInstance<ICustomerOffPlatformContactApi>(cyleRaApiSetup.CustomerOffPlatformContactApi);
            Locator.RegisterInstance<IWKWPoolsApiRefit>(cyleRaApiSetup.MELRONIXPoolsApiRefit);
            Locator.RegisterInstance<IGolfOutingsApi>(cyleRaApiSetup.GolfOutingsApi);
            Locator.RegisterInstance<ILinkedHandicapApi>(cyleRaApiSetup.LinkedHandicapApi);
            Locator.RegisterInstance<IGNNotificationsAPI>(cyleRaApiSetup.GNNotificationsApi);
            Locator.RegisterInstance<ICompeteDevicesNotificationsRestApi>(cyleRaApiSetup.CompeteDevicesNotificationsRestApi);
            Locator.RegisterInstance<ICompeteAzureADAuthApiRefit>(cyleRaApiSetup.CompeteAzureADAuthApiRefit);
            Locator.RegisterInstance<IWKWApiRefit>(cyleRaApiSetup.MELRONIXApiRefit);
            Locator.RegisterInstance<INotificationApiProviderRefit>(cyleRaApiSetup.NotificationApiProviderRefit);
            Locator.RegisterInstance<ILanreDorProductApiRefit>(cyleRaApiSetup.LanreDorProductApiRefit);
            Locator.RegisterInstance<ICyleRaSubscriberKeyApi>(cyleRaApiSetup.SubscriberKeyApi);
            Locator.RegisterInstance<ICompeteNotificationApiRefit>(cyleRaApiSetup.CompeteNotificationApiRefit);
            Locator.RegisterInstance<IGolfIdApi>(cyleRaApiSetup.GolfIdApi);

            // Initialize is called before the handler is registered, so anything that resolves it
            // gets a handler already initialized. It is registered under its own type, inferred
            // from the property.
            cyleRaApiSetup.GnTokenMessageHandler.Initialize();
            Locator.RegisterInstance(cyleRaApiSetup.GnTokenMessageHandler);
        }

        private static void RegisterSocialModule()
        {
            // The namespaces here mix two casings, Cylera and CyleRa. C# treats them as separate
            // namespaces, so the exact casing must be kept when editing these lines.
            Locator.RegisterType<Cylera.Social.Model.ISocialFriendshipApiProvider, Cylera.Social.Providers.Refit.SocialFriendshipApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Model.ISocialPrivacySettingsApiProvider, Cylera.Social.Providers.Refit.SocialPrivacySettingsApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Model.ISocialReservationApiProvider, Cylera.Social.Providers.Refit.SocialReservationApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Model.ISocialUserProfileApiProvider, Cylera.Social.Providers.Refit.SocialUserProfileApiProvider>(LifetimeManagers.SingletonTypeManager);

            Locator.RegisterType<CyleRa.Social.ViewModels.ProfileScreen.ISocialGeneralProviderService, CyleRa.Compete.SocialService.SocialGeneralProviderService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Services.IGnUserProfileProvider, CyleRa.Compete.SocialService.GnUserProfileProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<CyleRa.Social.Services.ISocialProfileService, Cylera.Social.Services.SocialProfileService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Services.IInvitePlayService, Cylera.Social.Services.InvitePlay.InvitePlayService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Services.INotificationService, Cylera.Social.Services.Notification.NotificationService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Services.ISocialSearchFriendService, Cylera.Social.Services.SocialSearchFriendService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Services.IFriendRequestService, Cylera.Social.Services.FriendRequestService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<CyleRa.Social.Services.IObscenityFilterService, Cylera.Social.Services.ObscenityFilterService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Cylera.Social.Services.IObsceneWordListProvider, CyleRa.Compete.SocialService.ObsceneWordsProvider>(LifetimeManagers.SingletonTypeManager);
            // Both validation services are registered under their base class types from the view
            // model namespace. Consumers must request those types to get the API-error subclasses.
            Locator.RegisterType<CyleRa.Social.ViewModels.ProfileScreen.CustomerProfileValidationService, CyleRa.Compete.SocialService.CustomerProfileValidationApiErrorService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<CyleRa.Social.ViewModels.ProfileScreen.SocialProfileValidationService, CyleRa.Compete.SocialService.SocialProfileValidationApiErrorService>(LifetimeManagers.SingletonTypeManager);
            // The photo repository is created once by the builder's static factory and registered
            // as an instance with no lifetime argument, unlike the type registrations around it.
            Locator.RegisterInstance<CyleRa.Social.Media.IBitmapPhotoRepository>(AmazonS3RepositoryBuilder.CreateAmazonS3Repository());
            Locator.RegisterType<CyleRa.Social.ViewModels.FriendSuggestions.IFriendSuggestionsServiceProvider, CyleRa.Compete.SocialService.FriendSuggestionsServiceProvider>(LifetimeManagers.SingletonTypeManager);
        }

        /// <summary>
        /// Builds the course play services by hand in dependency order: setup, cache, start, then
        /// scoring. Each ready object is registered under a general interface and a
        /// Compete-specific one, so code that requests either view gets the same instance and
        /// shares its state.
        /// </summary>
        private static void RegisterCoursePlayModule()
        {
            //IMPORT THE NEEDED SERVICES
            IBlobCache blobCache = Locator.Get<IBlobCache>();
            // As registered in RegisterCommonServices, IBlobCache and ISecureBlobCache resolve to
            // the same BlobCache.Secure object.
            ISecureBlobCache secureBlobCache = Locator.Get<ISecureBlobCache>();
            IAuthenticationService authService = Locator.Get<IAuthenticationService>();
            IGolferImageService imageService = Locator.Get<IGolferImageService>();

            //REGISTER ROUND SETUP
            var iPlayerRoundsService = Locator.Get<IPlayerRoundsService>();
            // Wraps the IPlayerRoundsService resolved from RegisterGraphApi's registration, so
            // RegisterGraphApi must already have run.
            var roundSetupService = new CompeteRoundSetupService(iPlayerRoundsService);
            Locator.RegisterInstance<IRoundSetupService>(roundSetupService, LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterInstance<Services.CoursePlay.Interfaces.ICompeteRoundSetupService>(roundSetupService, LifetimeManagers.SingletonInstanceManager);

            //REGISTER CACHE
            var cacheService = new CompeteRoundScoringCache(secureBlobCache, authService);
            // The cache was built from the secure cache and the authentication service, so
            // RegisterCommonServices and RegisterAuthenticationModule must run before this method.
            Locator.RegisterInstance<IRoundScoringCache>(cacheService, LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterInstance<Services.CoursePlay.Interfaces.ICompeteRoundScoringCache>(cacheService, LifetimeManagers.SingletonInstanceManager);

            //REGISTER ROUND START SEERVICE
            Locator.RegisterType<IRoundStartService, RoundStartService>(LifetimeManagers.SingletonTypeManager);
            // Resolved immediately after being registered, so the object created here is the one
            // passed to the scoring service below.
            var roundStartService = Locator.Get<IRoundStartService>();

            //REGISTER ROUND SCORING SERVICE
            var iCompetitionsService = Locator.Get<ICompetitionsService>();
            var iCompetitionEntriesService = Locator.Get<ICompetitionEntriesService>();
            var iCompetitionScorecardsService = Locator.Get<ICompetitionScorecardsService>();
            // The location manager must already be resolvable from the Locator when this line
            // runs.
            var iLocationManager = Locator.Get<Device.Services.Interfaces.IDeviceLocationManager>();
            var iCompetitionDivisionsService = Locator.Get<ICompetitionDivisionsService>();
            // The argument order is cache, start service, player rounds, competitions, entries,
            // divisions, then location manager. Because this scoring service is a stored instance,
            // it keeps the objects resolved here for its whole life, even though RegisterGraphApi
            // registers competitions, entries and divisions with TransientTypeManager.
            var roundScoringService = new CompeteRoundScoringService(cacheService, roundStartService, iPlayerRoundsService, iCompetitionsService, iCompetitionEntriesService, iCompetitionDivisionsService, iLocationManager);
            Locator.RegisterInstance<IRoundScoringService>(roundScoringService, LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterInstance<Services.CoursePlay.Interfaces.ICompeteRoundScoringService>(roundScoringService, LifetimeManagers.SingletonInstanceManager);
            // Also registered under the RoundScoringService class, which
            // CompeteRoundScoringService must derive from for this line to compile. Consumers
            // asking for the base class get this same object.
            Locator.RegisterInstance<RoundScoringService>(roundScoringService, LifetimeManagers.SingletonInstanceManager);

            // round game manager
            Locator.RegisterType<Services.CoursePlay.Interfaces.IRoundGameManager, CompeteRoundGameManager>(LifetimeManagers.SingletonTypeManager);

            // round settings
            Locator.RegisterType<Services.CoursePlay.Interfaces.IRoundSettingsService, RoundSettingsService>(LifetimeManagers.SingletonTypeManager);

            // final results
            Locator.RegisterInstance<Services.CoursePlay.Interfaces.IFinalResultsService>(new FinalResultsService(), LifetimeManagers.SingletonInstanceManager);
        }

        private static void RegisterActivityFeedModule()
        {
            // The activity feed provider and service are both singleton-managed type
            // registrations. The refit client behind the feed is registered separately, in
            // RegisterCyleRaApi.
            Locator.RegisterType<IActivityFeedServiceApiProvider, ActivityFeedServiceApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IActivityFeedService, ActivityFeedService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterCompeteModule()
        {
            Locator.RegisterType<IReviewAppService, ReviewAppService>(LifetimeManagers.SingletonTypeManager);
            // CompeteFacilityProvider and its interface are the aliases from the top, pointing to
            // the Facilities ProvidersRefit.Providers namespace.
            Locator.RegisterType<ICompeteFacilityProvider, CompeteFacilityProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICompetitionSetupService, CompetitionSetupService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICompetitionDetailsService, CompetitionDetailsService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICompetitionLookupService, CompetitionLookupService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterGraphApi()
        {
            // Lifetimes are mixed here. Friends, profile, contacts, courses, player rounds,
            // invitations and the notification provider use SingletonTypeManager, while round
            // stats, the competition services, invites, side games, outings and handicaps use
            // TransientTypeManager.
            Locator.RegisterType<ICustomerFriendsService, CustomerFriendsService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICustomerProfileService, CustomerProfileService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICustomerProfileService, CyleRa.Compete.Services.SocialService.CompeteCustomerProfileService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICustomerOffPlatformContactService, CustomerOffPlatformContactService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IGolfCoursesService, GolfCoursesService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IPlayerRoundsService, PlayerRoundsService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IPlayerRoundStatsService, PlayerRoundStatsService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompetitionsService, CompetitionsService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompetitionDivisionsService, CompetitionDivisionsService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompetitionEntriesService, CompetitionEntriesService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompetitionInvitesService, CompetitionInvitesService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompetitionLeaderboardsService, CompetitionLeaderboardsService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompetitionScorecardsService, CompetitionScorecardsService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<IInvitesService, InvitesService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ISideGamesService, SideGamesService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ISideGameChallengesService, SideGameChallengesService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<IGolfOutingsService, GolfOutingsService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ILinkedHandicapService, LinkedHandicapService>(LifetimeManagers.TransientTypeManager);
            Locator.RegisterType<ICompeteInvitationService, CompeteInvitationService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICompeteNotificationApiProvider, CompeteNotificationApiProvider>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterAchievementModule()
        {
            // The achievement interface and its implementation are written in full, matching the
            // MockedAchievementService alias at the top.
            Locator.RegisterType<Compete.Achievements.Interfaces.IAchievementService, Compete.Achievements.Services.MockedAchievementService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterWeatherService()
        {
            // The weather interface is bound to the OpenWeatherMapService alias from the using
            // list at the top.
            Locator.RegisterType<IWeatherService, OpenWeatherMapService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterPushServices()
        {
            // The full names are the same types that the aliases at the top call
            // ICompeteDeviceNotificationApiProvider and CompeteDeviceNotificationApiProvider.
            Locator.RegisterType<Compete.Services.NotificationsService.ICompeteDeviceNotificationApiProvider, Compete.Services.NotificationsService.CompeteDeviceNotificationApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<Compete.Services.NotificationsService.IPushService, Compete.Services.NotificationsService.PushService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterNotificationModule()
        {
            // The general provider is written with a partial namespace, while the API provider and
            // service rely on the using directives at the top.
            Locator.RegisterType<INotificationGeneralProvider, Compete.Services.NotificationGeneralProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<INotificationApiProvider, NotificationApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<INotificationService, NotificationService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterLanreDorSubscriptions()
        {
            // Both subscription types use SingletonTypeManager. The product API refit client they
            // sit on is registered in RegisterCyleRaApi.
            Locator.RegisterType<ILanreDorProductApiProvider, LanreDorProductApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ICompeteLanreDorSubscriptionService, CompeteLanreDorSubscriptionService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterForceUpgradeService()
        {
            // IAppVersionApiProvider is aliased to the Force.Upgrade.Model interface, and
            // AppVersionServiceProvider to the ForceUpgrade services namespace.
            Locator.RegisterType<IAppVersionApiProvider, AppVersionServiceProvider>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterMarketingCloud()
        {
        }

        private static void RegisterWatchService()
        {
            // The watch app service is the only registration made in this step.
            Locator.RegisterType<IWatchAppService, WatchAppService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterAzureADWKWService()
        {
            // The auth API provider and the client application service are both singleton-managed.
            // The auth refit client they sit on is registered in RegisterCyleRaApi.
            Locator.RegisterType<ICompeteAzureADAuthApiProvider, CompeteAzureADAuthApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IAzureClientApplicationService, AzureClientApplicationService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterMELRONIXServices()
        {
            Locator.RegisterType<IWKWPoolsApiProvider, MELRONIXPoolsApiProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IWKWPoolsService, MELRONIXPoolsService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IWKWAuthenticationService, MELRONIXAuthenticationService>(LifetimeManagers.SingletonTypeManager);
            // The view model is registered as a concrete type with no interface, under
            // SingletonTypeManager like the services registered before it.
            Locator.RegisterType<Compete.Features.Pools.PoolsFlowViewModel>(LifetimeManagers.SingletonTypeManager);
        }

        private static void RegisterGolfIdServices()
        {
            // The GolfId service is mapped under SingletonTypeManager; its refit client,
            // IGolfIdApi, is registered in RegisterCyleRaApi.
            Locator.RegisterType<IGolfIdService, GolfIdService>(LifetimeManagers.SingletonTypeManager);
        }

        private static void ConfigureCoreServices()
        {
            // Copies the resolved presenter into the static AlertUtil.Presenter. AlertUtil keeps
            // this object even if IAlertPresenter is registered again later.
            AlertUtil.Presenter = Locator.Get<IAlertPresenter>();
        }

        private static void ConfigureDeviceDataServices()
        {
            var hardwareManager = Locator.Get<Device.Services.Managers.DeviceHardwareCoordinator>();
            // Sets the coordinator's usage level to HardwareUsageType.Default once, after all
            // device registrations exist.
            hardwareManager.SetUsageLevel(Device.Services.Managers.HardwareUsageType.Default);
        }

        private static async void LoadAppSettingsData()
        {
            var configService = Locator.Get<CyleRa.Compete.Models.IRemoteConfigService>();
            // Until this await completes, CompetitionDefaults and CompetitionUtil keep whatever
            // values they held before.
            var appSettings = await configService.GetAppSettingsAsync();
            // A null result leaves every default and utility value unchanged; nothing is reset.
            if (appSettings != null)
            {
                // Span values are copied as hours with no conversion. Note that
                // CompetitionShortSpanHours takes the settings' CompetitionMinLongHours field.
                Compete.Services.Competitions.Util.CompetitionDefaults.CompetitionSpanHours = appSettings.CompetitionDefaultLongHours;
                Compete.Services.Competitions.Util.CompetitionDefaults.CompetitionShortSpanHours = appSettings.CompetitionMinLongHours;
                // Converts hours to minutes. For example, an EntryCutHours of 2 gives an
                // EntryCutoffMinutes of 120, and a SubmitFollowHours of 24 gives a
                // SubmitCutoffMinutes of 1440.
                Compete.Services.Competitions.Util.CompetitionDefaults.EntryCutoffMinutes = appSettings.EntryCutHours * 60;
                Compete.Services.Competitions.Util.CompetitionDefaults.SubmitCutoffMinutes = appSettings.SubmitFollowHours * 60;
                Compete.Services.Competitions.Util.CompetitionDefaults.MinimumGolferCapacity = appSettings.MinCompetitionGolferCount;
                Compete.Services.Competitions.Util.CompetitionDefaults.MaximumGolferCapacity = appSettings.MaxCompetitionGolferCount;
                // These three values go to CompetitionUtil rather than CompetitionDefaults, so
                // both static classes are updated from the same settings object.
                Compete.Competitions.Util.CompetitionUtil.DefaulCourseImage = appSettings.DefaulCourseImage;
                Compete.Competitions.Util.CompetitionUtil.CreateCompImage = appSettings.HomeCreateCompImage;
                Compete.Competitions.Util.CompetitionUtil.NearbyDistanceMiles = appSettings.NearbyDistanceInMiles;
            }
        }
    }
}
