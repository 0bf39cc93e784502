using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Cylera.Mobile.Services.Authentication.Models;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using TinyPubSubLib;

namespace CyleRa.Compete.Services.NotificationsService
{
    /// <summary>
    /// Push notification service implementation
    /// </summary>
    public class PushService : IPushService
    {
        /// <summary>
        /// Notification API provider
        /// </summary>
        protected CyleRa.Compete.Services.NotificationApi.IGNNotificationsAPI NotificationApi { get; }

        /// <summary>
        /// Device notification API provider
        /// </summary>
        protected ICompeteDeviceNotificationApiProvider DeviceNotificationApiProvider { get; }

        /// <summary>
        /// Authentication service
        /// </summary>
        protected Cylera.Mobile.Services.AuthenticationService.IAuthenticationService AuthService { get; }

        /// <summary>
        /// Blob cache
        /// </summary>
        protected IBlobCache Cache { get; }

        /// <summary>
        /// Current push token
        /// </summary>
        protected string PushToken { get; set; }

        /// <summary>
        /// Current user information
        /// </summary>
        protected CyleRa.Compete.Services.NotificationApi.User CurrentUser { get; set; }

        /// <summary>
        /// Current notification settings
        /// </summary>
        protected CyleRa.Compete.Services.NotificationApi.NotificationSettings Settings { get; set; }

        /// <summary>
        /// Current user device info
        /// </summary>
        protected PushDevice CurrentDevice { get; set; }

        /// <summary>
        /// Task to lock access while fetching user device info
        /// </summary>
        protected SingleTask DeviceTask { get; }

        /// <summary>
        /// Holds the most recently logged out customer token
        /// </summary>
        public static string LastActiveCustomerToken { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PushService(
            CyleRa.Compete.Services.NotificationApi.IGNNotificationsAPI notificationApi,
            ICompeteDeviceNotificationApiProvider deviceNotificationApiProvider,
            Cylera.Mobile.Services.AuthenticationService.IAuthenticationService authService,
            IBlobCache cache)
        {
            // Every dependency is required; a null here fails construction at once instead of on
            // the first push or auth event.
            NotificationApi = notificationApi ?? throw new ArgumentNullException(nameof(notificationApi));
            DeviceNotificationApiProvider = deviceNotificationApiProvider ?? throw new ArgumentNullException(nameof(deviceNotificationApiProvider));
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            Cache = cache ?? throw new ArgumentNullException(nameof(cache));
            DeviceTask = new SingleTask();

            // Handlers are attached for the life of the instance and only detached by Dispose, so
            // a discarded instance keeps reacting to login and logout until then.
            RegisterAuthEvents();
            // Device info is warmed in the background so the constructor never waits on the cache;
            // later callers go through GetDeviceInfoIfNeeded and share the same SingleTask run.
            _ = Task.Run(async () =>
            {
                await GetDeviceInfoIfNeeded();
            });
        }

        /// <summary>
        /// Deconstructor
        /// </summary>
        public void Dispose()
        {
            UnregisterAuthEvents();
        }

        /// <summary>
        /// Get the settings to display for a particular app
        /// </summary>
        /// <returns></returns>
        public Task GetAppSettingsByAppID()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Get the user/app notification settings based on the app name
        /// </summary>
        /// <returns></returns>
        public Task GetNotificationSettings()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Unregister the device with the notification server
        /// </summary>
        /// <param name="pushToken">Push token</param>
        /// <returns></returns>
        public Task UnregisterToken(string pushToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Update the user settings in the notification server.  Logging back into an account needs this to get the settings for the particular add
        /// </summary>
        /// <returns></returns>
        public Task UpdateNotificationSettings()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Get the user device information to send to the notification server.
        /// </summary>
        /// <returns></returns>
        public async Task GetDeviceInfo()
        {
            // SingleTask makes concurrent callers share one fetch, so the constructor warm-up and
            // an early RegisterToken do not build two devices with different random DeviceIDs.
            await DeviceTask.RunOrWaitAsync(async () =>
            {
                try
                {
                    // GetOrFetchObject creates the device only when the key is missing, so the
                    // DeviceID stays the same across launches for as long as the cache entry
                    // lives. A failure is only logged and leaves CurrentDevice null.
                    CurrentDevice = await Cache.GetOrFetchObject("CurrentDeviceKey", GetNewDeviceInfo);
                }
                catch (Exception e)
                {
                    LogException(e);
                }
            });
        }

        /// <summary>
        /// Updates the user settings with the notification provider
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public async Task UpdateUserSettings(string customerId)
        {
            // Device info is loaded first because both registration branches below write
            // CurrentDevice.Active. If loading failed, CurrentDevice is still null and that write
            // throws into the surrounding catch.
            await GetDeviceInfoIfNeeded();

            // get current user info from the notification service
            Services.NotificationApi.User currentUser = null;

            // Gets the current user in which the device should be registered with
            try
            {
                // Any failure of this lookup is swallowed and treated like "not registered", which
                // sends the flow into the create-new-customer branch.
                currentUser = await NotificationApi.GetRegisteredDevices(AppInfo.PackageName);
            }
            catch (Exception)
            {
            }

            // No server-side user: build one from the profile. CustomerID comes from profile.Guid,
            // or from customerId when the profile is null or has no Guid.
            if (currentUser == null)
            {
                try
                {
                    // Get the latest User profile
                    UserProfile profile = await AuthService.GetUserProfileAsync(false);

                    // Backup
                    string customerGuid = profile?.Guid ?? customerId;

                    // The new user starts with one subscription for this package, holding no
                    // settings and no devices; the device travels separately in the request.
                    var appSubscription = new Services.NotificationApi.AppSubscription()
                    {
                        AppID = AppInfo.PackageName,
                        CreatedOn = DateTime.UtcNow,
                        Settings = new List<Services.NotificationApi.NotificationSettings>(),
                        DeviceList = new List<PushDevice>()
                    };

                    // Create new customer if needed
                    currentUser = new Services.NotificationApi.User()
                    {
                        CustomerID = new Guid(customerGuid),
                        Email = profile?.EmailAddress,
                        FirstName = profile?.FirstName,
                        LastName = profile?.LastName,
                        AppList = new List<Services.NotificationApi.AppSubscription>() { appSubscription }
                    };

                    // A null or non-Guid customerGuid makes new Guid(...) throw above this line,
                    // so registration is skipped and only logged.
                    CurrentDevice.Active = true;

                    var registrationRequest = new Services.NotificationApi.DeviceRegistrationRequest()
                    {
                        Customer = currentUser,
                        Device = CurrentDevice
                    };

                    await NotificationApi.RegisterDevice(registrationRequest, AppInfo.PackageName);
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }
            else // Otherwise gets it from the customer's profile
            {
                // The user is registered for customer notifications so register for the customer's ID
                if (currentUser?.CustomerID != null && currentUser.CustomerID != Guid.Empty)
                {
                    try
                    {
                        CurrentDevice.Active = true;

                        var registrationRequest = new Services.NotificationApi.DeviceRegistrationRequest()
                        {
                            Customer = currentUser,
                            Device = CurrentDevice
                        };
                        await NotificationApi.RegisterDevice(registrationRequest, AppInfo.PackageName);
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
            }

            // Stored whatever happened above, even when registration failed, so HandleRegistration
            // can later fall back to this CustomerID.
            CurrentUser = currentUser;
        }

        /// <summary>
        /// Register for push notifications with the service
        /// </summary>
        /// <param name="pushToken">Device's push token</param>
        /// <returns></returns>
        public async Task RegisterToken(string pushToken)
        {
            // Short circuit just in case
            if (string.IsNullOrEmpty(pushToken))
            {
                // Null or empty tokens are ignored without touching PushToken or CurrentDevice.
                return;
            }

            try
            {
                await GetDeviceInfoIfNeeded();

                PushToken = pushToken;
                // The token goes onto the cached device object, so the registration payload always
                // carries the latest token.
                CurrentDevice.PushToken = pushToken;
                await HandleRegistration();
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        #region Utility

        /// <summary>
        /// Register authentication events
        /// </summary>
        protected void RegisterAuthEvents()
        {
            AuthService.AuthenticationSuccess += OnAuthSuccess;
            AuthService.LogOutSuccess += OnLogoutSuccess;
            AuthService.OnAccountUpdatedEvent += OnAccountUpdated;
        }

        /// <summary>
        /// Unregister authentication events
        /// </summary>
        protected void UnregisterAuthEvents()
        {
            AuthService.AuthenticationSuccess -= OnAuthSuccess;
            AuthService.LogOutSuccess -= OnLogoutSuccess;
            AuthService.OnAccountUpdatedEvent -= OnAccountUpdated;
        }

        /// <summary>
        /// Fetch user device info if null
        /// </summary>
        protected async Task GetDeviceInfoIfNeeded()
        {
            try
            {
                if (CurrentDevice == null)
                {
                    await GetDeviceInfo();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handle device registration with the notification service
        /// </summary>
        protected async Task HandleRegistration()
        {
            try
            {
                // Fallback when not authenticated: the CustomerID of the last known notification
                // user, or null when there is none.
                string userId = CurrentUser?.CustomerID.ToString();
                // When authenticated, the profile Guid replaces the fallback even if it is null.
                var isAuthenticated = await AuthService.IsAuthenticated();

                // Fetch user ID from auth service if the user is authenticated
                if (isAuthenticated)
                {
                    // Get the latest User profile
                    UserProfile profile = await AuthService.GetUserProfileAsync(false);

                    // Backup
                    userId = profile?.Guid;
                }

                await UpdateUserSettings(userId);
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        /// <summary>
        /// Create new user device info
        /// </summary>
        /// <returns></returns>
        protected Task<PushDevice> GetNewDeviceInfo()
        {
            var device = new PushDevice();

            var model = DeviceInfo.Model;
            var manufacturer = DeviceInfo.Manufacturer;
            var deviceName = DeviceInfo.Name;
            var osVersion = DeviceInfo.VersionString;
            var platform = DeviceInfo.Platform;
            var idiom = DeviceInfo.Idiom;
            var deviceType = DeviceInfo.DeviceType;
            device.Idiom = idiom.ToString(); // PhoneTabletDesktopTVEtc
            device.DeviceName = deviceName;
            device.OS = platform.ToString();
            device.OSVersion = osVersion;
            device.CreatedOnUtc = DateTime.UtcNow;
            device.Active = true;
            device.LastUpdatedOnUtc = DateTime.UtcNow;
            device.AppVersion = AppInfo.VersionString;
            device.Manufacturer = manufacturer;
            device.DeviceID = Guid.NewGuid();
            return Task.FromResult(device);
        }

        /// <summary>
        /// Log the exception to the console
        /// </summary>
        /// <param name="ex">Exception to log</param>
        protected void LogException(Exception ex)
        {
            // Errors only reach the console; callers never see them.
            Console.WriteLine($"[{nameof(PushService)}] Error: {ex}");
        }

        #endregion Utility

        #region Auth Events

        /// <summary>
        /// Fires when user has signed in to their account successfully.
        /// </summary>
        protected void OnAuthSuccess(object sender, Cylera.Mobile.Services.AuthenticationService.AuthenticationSuccessEventArgs e)
        {
            // Handles setting the customer guid for push notifications
            TinyPubSub.Publish(Constants.Notifications.RefreshPushDeviceToken);
        }

        /// <summary>
        /// Fires when user has signed out of their account successfully.
        /// </summary>
        protected void OnLogoutSuccess(object sender, Cylera.Mobile.Services.AuthenticationService.LogOutSuccessEventArgs e)
        {
            // Runs off the event thread, so the logout handler returns before the server call
            // finishes.
            _ = Task.Run(async () =>
            {
                try
                {
                    await GetDeviceInfoIfNeeded();

                    if (CurrentDevice != null)
                    {
                        // Unregister device from service
                        CurrentDevice.Active = true;

                        // The device is identified by its cached DeviceID and the package name, so
                        // no push token is needed for unregistering.
                        await DeviceNotificationApiProvider.UnregisterDeviceAsync(CurrentDevice.DeviceID.ToString(), AppInfo.PackageName);

                        LastActiveCustomerToken = null;
                        // Cleared only after the unregister call succeeds; on failure, the
                        // previous user stays cached and HandleRegistration can reuse its
                        // CustomerID.
                        CurrentUser = null;
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            });
        }

        /// <summary>
        /// Fires when user has updated their their profile in within their account via the Accounts API.
        /// </summary>
        private void OnAccountUpdated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires when user has created a new account successfully.
        /// </summary>
        private void OnAccountCreated(object sender, Cylera.Mobile.Services.AuthenticationService.CreateUserSuccessEventArgs e)
        {
            // The Guid is read before the background task starts, so the task does not hold on to
            // the event args.
            string customerId = e.UserProfile?.Guid;

            _ = Task.Run(async () =>
            {
                await UpdateUserSettings(customerId);
            });
        }
        #endregion
    }
}
