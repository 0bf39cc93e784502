/*
 * Gives notification components the app name, avatar URLs and string caching backed by an Akavache
 * blob cache taken from the service locator. Each cache method awaits the cache's observable
 * directly, so callers use async/await instead of subscribing.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Social.Media;
using Cylera.Mobile.Notification.Model.Service;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;

namespace CyleRa.Compete.Services
{
    /// <summary>
    /// A Notification General Provider that will provide all of the general resources for this notifications browser.
    /// </summary>
    public class NotificationGeneralProvider : INotificationGeneralProvider
    {
        public string AppName => "compete";

        /// <summary>
        /// Resolved again on every access rather than stored, so each call uses whatever cache the
        /// locator returns at that moment.
        /// </summary>
        public IBlobCache Cache => Locator.Get<IBlobCache>();

        public async Task<string> GetCachedValueForKeyAsync(string key)
        {
            // Awaiting the observable completes with its last value and rethrows any error the
            // cache reports.
            return await Observable.GetAwaiter(Cache.GetObject<string>(key));
        }

        public string GetUserImageUrl(string avatar)
        {
            return Locator.Get<IBitmapPhotoRepository>().GetPhotoWebUrl(avatar);
        }

        public async Task InvalidateCachedValueForKeyAsync(string key)
        {
            await Observable.GetAwaiter(Cache.Invalidate(key));
        }

        public async Task SetCachedValueForKeyAsync(string key, string content, TimeSpan? expirationTime = default)
        {
            if (!expirationTime.HasValue)
            {
                //Default to cache for 1 day
                expirationTime = TimeSpan.FromDays(1);
            }

            // Expiry is absolute: with no argument, an entry written now expires 24 hours later.
            await Observable.GetAwaiter(Cache.InsertObject(key, content, DateTimeOffset.Now + expirationTime));
        }
    }
}
