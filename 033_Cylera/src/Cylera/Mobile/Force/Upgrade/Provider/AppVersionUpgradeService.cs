using Akavache;
using Cylera.Mobile.Force.Upgrade.Model;
using Cylera.Mobile.Force.Upgrade.Provider.Cache;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;


namespace Cylera.Mobile.Force.Upgrade.Provider
{
    public class AppVersionUpgradeService : IAppVersionUpgradeService
    {
        private const string AppVersionConfigKey = "AppVersionConfigKey";
        private const string IgnoreVersionKey = "IgnoreVersionKey";

        private readonly IAppVersionApiProvider api;
        private readonly ICacheService cacheService;

        private AppVersion cached;
        private string ignoredVersion;

        private bool isBusy;

        public int ScheduleHoursFrecuency { get; set; } = 12;

        public AppVersionUpgradeService(IAppVersionApiProvider api, ICacheService cacheService)
        {
            this.api = api;
            this.cacheService = cacheService;
        }

        protected virtual async Task LoadConfig()
        {
            // Cleared first so that a failed load leaves null rather than the previous settings.
            cached = null;
            // The skipped version is read before the fetch, because the fetch compares the new
            // settings against it.
            await LoadIgnoredVersion();
            // The settings are held in memory for ScheduleHoursFrecuency hours (12 by default), so
            // repeated checks within that window do not reach the web service.
            cached = await cacheService.GetOrFetchObjectAsync<AppVersion>(AppVersionConfigKey, GetAppVersionConfiguration, CacheLocation.InMemory, DateTimeOffset.Now.AddHours(ScheduleHoursFrecuency));

            if (cached is null)
            {
                // A null result is not kept, so the next check fetches again.
                await cacheService.InvalidateObjectAsync<AppVersion>(AppVersionConfigKey, CacheLocation.InMemory);
            }
            else
            {
                AppVersionLoaded?.Invoke(this, new AppVersionEventArgs(cached));
            }
            
        }

        protected virtual async Task<AppVersion> GetAppVersionConfiguration()
        {
            try 
            {
                var cached = await api.GetAppVersionConfiguration();                
                // If the published version differs from the remembered skipped one, or the update
                // is forced (or nothing came back), the skip is cleared. A skip therefore only
                // holds while the server keeps offering that same optional version.
                if (cached?.CurrentVersion != ignoredVersion || (cached?.ForceUpgrade ?? true))
                {
                    await LoadIgnoredVersion(true);
                }

                return cached;
            }
            catch (Exception ex)
            {
                Error?.Invoke(this, ex);
                return null;
            }
            

        }

        protected virtual async Task LoadIgnoredVersion(bool reset = false)
        {
            if (reset)
            {
                await cacheService.InvalidateObjectAsync<string>(IgnoreVersionKey, CacheLocation.LocalMachine);
            }

            ignoredVersion = await cacheService.GetOrCreateObject<string>(
                IgnoreVersionKey,
                () => null,
                CacheLocation.LocalMachine);
        }

        public virtual async Task<BaseUpgradeMessage> CheckForVersionUpgradeAsync(string currentVersion)
        {

            // Overlapping calls return null at once instead of waiting. Callers get no message for
            // that call.
            if (isBusy)
                return null;

            BaseUpgradeMessage message = null;

            isBusy = true;

            try
            {
                bool upgradeNeeded = false;
                bool forceUpgradeNeeded = false;

                // Any exception here is reported through Error, and the method returns the message
                // built so far, which is null.
                await LoadConfig();

                if (cached is null)
                {
                    forceUpgradeNeeded = upgradeNeeded = false;
                }
                else if (cached.ForceUpgrade)
                {
                    forceUpgradeNeeded = upgradeNeeded = true;
                }
                else if (NeedToUpgrade(currentVersion, cached.CurrentVersion, cached.MinRequiredVersion, out forceUpgradeNeeded))
                {
                    // A newer version the user skipped does not prompt again until the skip entry
                    // expires or is cleared.
                    upgradeNeeded = cached.CurrentVersion != ignoredVersion;
                }

                if (forceUpgradeNeeded)
                {
                    message = new ForceUpgradeMessage(cached.ForcedUpgradeMessageTitle, cached.ForcedUpgradeMessage, cached.ForcedUpgradeAcceptButtonTitle, cached.AppStoreUrl, cached.DirectAppStoreUrl);
                }
                else if (upgradeNeeded)
                {
                    message = new UpgradeMessage(cached.UpgradeMessageTitle, cached.VersionUpgradeMessage, cached.ForcedUpgradeAcceptButtonTitle, cached.AppStoreUrl, cached.DirectAppStoreUrl, cached.ForcedUpgradeCancelButtonTitle, () => Task.Run(IgnoreThisVersion));
                }
            }
            catch (Exception ex)
            {
                Error?.Invoke(this, ex);

            }

            // Reached on both success and failure, because the catch above swallows the exception.
            isBusy = false;

            return message;
        }

        protected virtual async Task IgnoreThisVersion()
        {
            // Uses the settings from the last check. Call this only after a check has loaded them.
            ignoredVersion = cached.CurrentVersion;
            await cacheService.InvalidateObjectAsync<string>(IgnoreVersionKey, CacheLocation.LocalMachine);
            // The skip lasts for the server's VersionUpgradeHoursDelay hours from now.
            await cacheService.InsertObject<string>(IgnoreVersionKey, ignoredVersion, CacheLocation.LocalMachine, DateTimeOffset.Now.AddHours(cached.VersionUpgradeHoursDelay));
            // Flushed so the skip survives an app restart.
            await cacheService.FlushAsync(CacheLocation.LocalMachine);
        }

        protected virtual bool NeedToUpgrade(string currentVersion, string configVersion, string minRequiredVersion, out bool forceUpgrade)
        {
            string[] apppactVersionParts = currentVersion.Split('.');
            string[] configVersionParts = configVersion.Split('.');
            string[] minimumRequiredParts = minRequiredVersion.Split('.');
            forceUpgrade = false;

            // Fewer than three installed parts, or a published version with more parts than the
            // installed one, counts as a required update. For example, installed "1.2" against
            // "1.2.0" forces, since "1.2" has only two parts.
            if (apppactVersionParts.Length < 3
                || configVersionParts.Length > apppactVersionParts.Length
                || minimumRequiredParts.Length > apppactVersionParts.Length)
            {
                forceUpgrade = true;
                return true;
            }
            else
            {
                // The minimum is checked first, so being below it forces the update even when the
                // current version would only suggest one. For example, installed 2.0.1 with
                // minimum 2.0.5 forces.
                if (IsUpgradeVersionGreater(new Version(currentVersion), new Version(minRequiredVersion)))
                {
                    forceUpgrade = true;
                    return true;
                }
                else
                    return IsUpgradeVersionGreater(new Version(currentVersion), new Version(configVersion));
            }
        }

        protected virtual bool IsUpgradeVersionGreater(Version current, Version upgrade)
        {
            bool val = false;
            // Only a strictly lower installed version returns true. Equal or higher versions
            // return false.
            var result = current.CompareTo(upgrade);
            if (result > 0)
                val = false;
            else if (result < 0)
                val = true;
            else
                val = false;

            return val;
        }

        public void Reset()
        {
            // The work runs without being awaited, so the caches may still hold the old entries
            // when Reset returns.
            Task.Run(async () =>
            {
                await cacheService.InvalidateObjectAsync<string>(IgnoreVersionKey, CacheLocation.LocalMachine);
                await cacheService.InvalidateObjectAsync<AppVersion>(AppVersionConfigKey, CacheLocation.InMemory);
                await cacheService.FlushAsync(CacheLocation.LocalMachine); });
        }

        public event EventHandler<AppVersionEventArgs> AppVersionLoaded;
        public event EventHandler<Exception> Error;
    }
}
