/*
 * Starts the app: it registers the Android implementations of the core's services, installs the
 * app theme, then reads back the services those registrations make possible. It also tracks which
 * activity is on screen through its own lifecycle callbacks. Everything from the log service
 * onward is resolved from the Locator, so it all has to run after the loader has called
 * RegisterPlatformDependencies. The force-upgrade check comes last and uses a version provider
 * from the Locator plus a cache backed by Akavache's persistent local store.
 */
using System;
using Akavache;
using Android.App;
using Android.OS;
using Android.Runtime;
using Cylera.Mobile.Force.Upgrade.Droid;
using Cylera.Mobile.Force.Upgrade.Model;
using Cylera.Mobile.Force.Upgrade.Provider;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Services;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Debugging;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.Services.Analytics.Interfaces;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.ForceUpgrade;
using CyleRa.Compete.Services.MarketingCloud;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Droid
{
    /// <summary>
    /// The app's start: registers the platform services the core fetches, runs the core's
    /// registrations and starts the force-upgrade check.
    /// </summary>
    [Register("cylera/compete/droid/MainApplication")]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// The activity on screen (last resumed), for services that present over it.
        /// </summary>
        public static Activity CurrentActivity { get; private set; }

        public override void OnCreate()
        {
            base.OnCreate();
            // This is registered before anything else so the first activity's resume is already
            // caught and CurrentActivity is never missed.
            RegisterActivityLifecycleCallbacks(this);
            HeadSettings.Apply();
            RegisterTheme();

            // The loader is handed the platform registrations as a callback instead of running
            // them directly, so they take effect inside its load sequence.
            ModuleLoader.Loader.Load(RegisterPlatformDependencies);
            // This resolves to GpsLogService, registered during the load, and lets the GPS console
            // log through the same service as the rest of the app.
            GpsConsole.Shared.LogService = Locator.Get<ILogService>();
            Locator.Get<CyleRa.Compete.WatchApp.Core.Interfaces.IWatchAppService>().Initialize();
            PushMessagingService.Start();
            SFMCDataUpdater.Start();
            TrackerService.Start(this);

            // IAppVersionApiProvider is not registered in this class, so it is resolved from what
            // the loaded modules registered. The cache wraps BlobCache.LocalMachine, which
            // persists between launches.
            var upgradeService = new AppVersionUpgradeService(Locator.Get<IAppVersionApiProvider>(), new CacheService(BlobCache.LocalMachine));
            // The application itself is passed in, so the upgrade check can follow the app's
            // activities rather than any single one.
            ForceUpgrade.Instance.Initialize(this, upgradeService);
        }

        /// <summary>
        /// What the core fetches from the Locator and registers nowhere; the location manager is
        /// resolved while the common services register, so all of these come first.
        /// </summary>
        private void RegisterPlatformDependencies()
        {
            // Instance registrations build their object here and now, while type registrations
            // only name the class that the Locator will construct.
            Locator.RegisterInstance<IAlertPresenter>(new AlertPresenter(), LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterType<IDeviceLocationManager, DeviceLocationManager>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IDeviceMovementManager, DeviceMovementManager>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IDeviceAltimeterManager, DeviceAltimeterManager>(LifetimeManagers.SingletonTypeManager);
            // Start runs as part of registering, so remote config starts during OnCreate and not
            // on its first lookup.
            Locator.RegisterInstance<CyleRa.Compete.Models.IRemoteConfigService>(RemoteConfigService.Start(), LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterType<IPlatformNavigationService, PlatformNavigationService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IDeviceInfoService, DeviceInfoService>(LifetimeManagers.SingletonTypeManager);
            // The privacy service is started with the application as its context.
            Locator.RegisterInstance<CyleRa.Business.Privacy.IPrivacyService>(PrivacyService.Start(this), LifetimeManagers.SingletonInstanceManager);
            Locator.RegisterType<IAnalyticsService, AnalyticsService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IDeviceReportingUtil, DeviceReportingUtil>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IRoundStartController, RoundStartController>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IReviewAppPresenter, ReviewAppPresenter>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IAzureClientPlatformProvider, AzureClientPlatformProvider>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ILogService, GpsLogService>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IDataRecordUploader, CyleRa.Compete.DataRecording.Services.MessageGatewayDataRecordUploader>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<ISFMCDataUpdater, SFMCDataUpdater>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<IPoolsFlowViewManager, PoolsFlowViewManager>(LifetimeManagers.SingletonTypeManager);
            Locator.RegisterType<CyleRa.Compete.Services.IntroScreen.IAppIntroScreenService, AppIntroScreenService>(LifetimeManagers.SingletonTypeManager);
            // The watch session is created as the phone's end of the link and registered as a
            // single shared instance.
            Locator.RegisterInstance<CyleRa.Compete.Services.Wearables.Interfaces.IXPCSessionService>(WatchSessionService.CreatePhoneEnd(), LifetimeManagers.SingletonInstanceManager);
        }

        /// <summary>
        /// The app's colours, brand images and bitmap loader for 030's theme, which the library
        /// screens read.
        /// </summary>
        private static void RegisterTheme()
        {
            CyleRa.Mobile.AppTheme.Core.Colors.RegisterColorTheme(typeof(Services.Theme.AppColorTheme));
            CyleRa.Mobile.AppTheme.Core.Images.RegisterImageProvider(typeof(Services.Theme.AppImageProvider));
            // The bitmap loader is set as a plain static field rather than through a register call
            // like the colours and images above.
            CyleRa.Mobile.AppTheme.Core.Images.bitmapLoader = new Services.Theme.AppBitmapLoader();
        }

        /// <summary>
        /// On every resume the tracked activity becomes the one now in front.
        /// </summary>
        public void OnActivityResumed(Activity activity) => CurrentActivity = activity;

        public void OnActivityPaused(Activity activity)
        {
            // This clears the field only if the paused activity is still the tracked one, so a
            // pause that arrives after another activity has resumed leaves the newer reference in
            // place.
            if (CurrentActivity == activity)
            {
                CurrentActivity = null;
            }
        }

        /// <summary>
        /// These callbacks exist only to satisfy the interface. CurrentActivity depends on resume
        /// and pause alone.
        /// </summary>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }
    }
}
