using System;
using System.Linq;
using System.Reactive.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Akavache;
using Android.OS;
using Cylera.Notifications.Model;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Notifications.Models;
using CyleRa.Compete.Notifications.Util;
using CyleRa.Compete.Services.NotificationsService;
using CyleRa.Compete.Util;
using TinyPubSubLib;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The platform's push messaging without Firebase: this install's push token is made once and kept in the
    /// local cache, and handed to the core's push service whenever the core asks for it (after each log-in). A
    /// tapped notification's data reaches the launcher as its intent's extras, as Firebase delivers it.
    /// </summary>
    public static class PushMessagingService
    {
        private const string TokenKey = "push-token";

        /// <summary>
        /// The data entry of a customer notice (what the notification feed lists): the notice's data as JSON,
        /// "$type" naming its kind.
        /// </summary>
        private const string NoticeDataKey = "Data";

        /// <summary>
        /// This install's push token, read (or made) at the program's start.
        /// </summary>
        private static Task<string> token;

        private static readonly JsonSerializerOptions NoticeJson = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, Converters = { new CustomerNotificationConverter() } };

        /// <summary>
        /// Creates the core's push service, which from then on follows log-in and log-out, and answers its token requests.
        /// </summary>
        public static void Start()
        {
            var pushService = Locator.Get<IPushService>();
            token = TokenAsync();
            TinyPubSub.Subscribe(Constants.Notifications.RefreshPushDeviceToken, () => _ = RegisterTokenAsync(pushService));
        }

        /// <summary>
        /// Opens what a tapped notification is about: a customer notice its competition, the invites or the Play tab;
        /// any other notification its app link, or the notifications.
        /// </summary>
        public static void OpenNotification(Bundle data)
        {
            var payload = new NotificationPayload(data.KeySet().ToDictionary(key => key, key => data.GetString(key)));
            if (payload.TryGetValue(NoticeDataKey, out var notice))
            {
                CustomerNotificationBase content;
                try
                {
                    content = JsonSerializer.Deserialize<CustomerNotificationBase>(notice, NoticeJson);
                }
                catch (Exception ex) when (ex is JsonException || ex is InvalidOperationException)
                {
                    // Data that is no customer notice opens nothing, as a notice of an unknown kind does.
                    return;
                }

                CustomerNotificationUtil.HandleNotification(new CustomerNotificationResponse { Data = content });
            }
            else
            {
                RemoteNotificationUtil.HandleNotification(payload);
            }
        }

        private static async Task RegisterTokenAsync(IPushService pushService)
        {
            await pushService.RegisterToken(await token);
        }

        /// <summary>
        /// The platform has the token from the program's start: it goes to the device info, where the device logs read it.
        /// </summary>
        private static async Task<string> TokenAsync()
        {
            var value = await BlobCache.LocalMachine.GetOrCreateObject(TokenKey, () => Guid.NewGuid().ToString("N"));
            Locator.Get<CyleRa.Compete.Services.Common.IDeviceInfoService>().SFMC_DeviceToken = value;
            return value;
        }
    }
}
