/*
 * Supplies an installation ID that lasts across launches by keeping a GUID in the local Akavache
 * cache and memoizing it in a field. Subclasses provide the device model description.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;

namespace CyleRa.Compete.Services.Common
{
    public abstract class BaseDeviceInfoService: IDeviceInfoService
    {
        /// <summary>
        /// The cache key (for Akavache) where installation ID is stored.
        /// </summary>
        public const string GuidCacheKey = "guid-BaseDeviceInfoService";

        /// <summary>
        ///     Retrieves the Device Model
        /// </summary>
        public abstract string GetDeviceModelDescription();

        protected IBlobCache Cache => BlobCache.LocalMachine;

        protected string installationGuid;

        public string LastPushMessage { get; set; }

        public string SFMC_DeviceToken { get; set; }
        public string SFMCContactKey { get; set; }
        
        public virtual async Task<string> GetDeviceInstallationIdAsync()
        {
            if (installationGuid != null) return installationGuid;

            // Returns the stored GUID if the key exists. Otherwise the factory makes a new one,
            // which is saved under GuidCacheKey so later launches reuse it.
            var response = await Cache.GetOrCreateObject(GuidCacheKey, () => Guid.NewGuid().ToString());

            installationGuid = response;

            return installationGuid;
        }
    }
}
