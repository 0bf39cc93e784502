/*
 * Application start for the watch app. It first sets default settings in the environment. It then
 * creates the watch end of the phone session and builds the services on it: auth, rounds, the
 * round game manager and competition share that one session. It registers those and the location,
 * course API, profile and data container services in the Locator for the screens to fetch. The
 * alert presenter is set, and the session is initialized last.
 */
using System;
using System.IO;
using Android.App;
using Android.Runtime;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Droid.Services;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.WatchApp.Core.Api;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Services;
using CyleRa.Compete.Watch.Services;

namespace CyleRa.Compete.Watch
{
    /// <summary>
    /// The watch app's start: the watch services on the watch's end of the link to the phone, and
    /// what its view models fetch (location, courses from the API, the golfer's profile, alerts).
    /// </summary>
    [Register("cylera/compete/watch/WatchApplication")]
    public class WatchApplication : Application
    {
        public override void OnCreate()
        {
            base.OnCreate();
            // Runs before any service is constructed, so the environment defaults are already in
            // place.
            ApplySettings();

            // One session object is shared by the auth, round and competition services below.
            var session = WatchSessionService.CreateWatchEnd();
            var auth = new WatchAuthService(new WatchCacheService(), session);
            var rounds = new WatchRoundService(session);
            Locator.RegisterInstance<IWatchAuthService>(auth);
            Locator.RegisterInstance<IWatchRoundService>(rounds);
            // The game manager wraps the same round service instance registered above.
            Locator.RegisterInstance<IWatchRoundGameManager>(new WatchRoundGameManager(rounds));
            Locator.RegisterInstance<IWatchCompetitionService>(new WatchCompetitionService(session));
            Locator.RegisterInstance<ICoursePlayDataContainer>(new CoursePlayDataContainer(DataPolicy.Default));
            Locator.RegisterInstance<IDeviceLocationManager>(new DeviceLocationManager());
            Locator.RegisterInstance<IGolfCoursesService>(new GolfCoursesService(new WatchCyleRaApiBuilder().GolfCoursesApi));
            // The profile service reads from the same auth instance registered above.
            Locator.RegisterInstance<ICustomerProfileService>(new WatchProfileService(auth));
            AlertUtil.Presenter = new AlertPresenter();
            // Initialized only after every service that uses the session has been created and
            // registered.
            session.Initialize();
        }

        /// <summary>
        /// The device's facts from the shipped Assets/watch_settings.json, and caches of the watch's
        /// own, unless the environment names others.
        /// </summary>
        private static void ApplySettings()
        {
            // Resolves the assets folder next to the app assembly.
            var folder = Path.GetDirectoryName(typeof(WatchApplication).Assembly.Location);
            Default("CYLERA_DEVICE_SETTINGS", Path.Combine(folder, "Assets", "watch_settings.json"));
            // Each default is a subfolder of the temp path.
            Default("CYLERA_DEVICE_CACHE_DIR", Path.Combine(Path.GetTempPath(), "CyleRa", "watch-device-cache"));
            Default("CYLERA_CACHE_DIR", Path.Combine(Path.GetTempPath(), "CyleRa", "watch-cache"));
        }

        private static void Default(string setting, string value)
        {
            // An empty value counts as unset and is replaced too. Any non-empty value already set
            // is kept.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(setting)))
            {
                Environment.SetEnvironmentVariable(setting, value);
            }
        }
    }
}
