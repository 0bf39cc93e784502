/*
 * The platform side of the intro screens. It stores and reads the first-install key in Akavache's
 * LocalMachine cache, blocking on each call with Wait. It requests the post-notifications
 * permission through MAUI's Permissions and reports the outcome through callbacks.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Compete.Services.IntroScreen;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The intro screens' platform side: the first-install mark is kept in the local cache, and the
    /// notification permission is asked of the device.
    /// </summary>
    public class AppIntroScreenService : BaseAppIntroScreenService
    {
        protected override void SaveKeyInCache(string firstInstallKey)
        {
            // The key is stored as its own value; Wait blocks until the insert completes.
            BlobCache.LocalMachine.InsertObject(firstInstallKey, firstInstallKey).Wait();
        }

        protected override string ReadCachedKey(string firstInstallKey)
        {
            try
            {
                // Wait blocks for the cached value.
                return BlobCache.LocalMachine.GetObject<string>(firstInstallKey).Wait();
            }
            catch (KeyNotFoundException)
            {
                // A missing key means nothing is recorded, so null is returned; any other
                // exception still propagates to the caller.
                return null;
            }
        }

        public override void RequestNotificationPermissions(Action callBack, Action<Exception> onError)
        {
            // Runs on the thread pool with the task discarded, so both callbacks run on that
            // thread, not the UI thread.
            _ = Task.Run(async () =>
            {
                // Only Granted calls callBack; every other status goes to onError as a
                // PermissionException.
                if (await Permissions.RequestAsync<Permissions.PostNotifications>() == PermissionStatus.Granted)
                {
                    callBack?.Invoke();
                }
                else
                {
                    onError?.Invoke(new PermissionException("Notifications were not allowed."));
                }
            });
        }
    }
}
