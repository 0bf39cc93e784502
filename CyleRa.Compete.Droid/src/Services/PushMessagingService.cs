using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.NotificationsService;
using CyleRa.Compete.Util;
using TinyPubSubLib;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The platform's push messaging without Firebase: this install's push token is made once and kept in the
    /// local cache, and handed to the core's push service whenever the core asks for it (after each log-in).
    /// </summary>
    public static class PushMessagingService
    {
        private const string TokenKey = "push-token";

        /// <summary>
        /// Creates the core's push service, which from then on follows log-in and log-out, and answers its token requests.
        /// </summary>
        public static void Start()
        {
            var pushService = Locator.Get<IPushService>();
            TinyPubSub.Subscribe(Constants.Notifications.RefreshPushDeviceToken, () => _ = RegisterTokenAsync(pushService));
        }

        private static async Task RegisterTokenAsync(IPushService pushService)
        {
            var token = await BlobCache.LocalMachine.GetOrCreateObject(TokenKey, () => Guid.NewGuid().ToString("N"));
            await pushService.RegisterToken(token);
        }
    }
}
