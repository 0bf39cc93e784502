/*
 * Tracks whether the app has run before by storing a fixed marker in a cache that derived classes
 * supply. It also declares the notification permission request.
 */
namespace CyleRa.Compete.Services.IntroScreen
{
    public abstract class BaseAppIntroScreenService : IAppIntroScreenService
    {
        private const string FirstInstallKey = "GnCompete-559728a6-e29b-4169-8fdf-ba0e4deb496a";

        public bool IsFirstInstall => GetFirstInstall();

        protected virtual bool GetFirstInstall()
        {
            string cachedKey = ReadCachedKey(FirstInstallKey);

            // Any other cached value, including null when nothing was saved, counts as a first
            // install. IsFirstInstall re-reads the cache on every access.
            return (cachedKey != FirstInstallKey);
        }

        public void SetFirstInstall()
        {
            SaveKeyInCache(FirstInstallKey);
        }

        protected abstract void SaveKeyInCache(string firstInstallKey);

        protected abstract string ReadCachedKey(string firstInstallKey);

        /// <summary>
        /// Requests notification permissions from the user
        /// </summary>
        public abstract void RequestNotificationPermissions(Action callBack, Action<Exception> onError);
    }
}
