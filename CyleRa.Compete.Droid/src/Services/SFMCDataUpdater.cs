using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.MarketingCloud;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The marketing contact of this device without the marketing SDK: the contact key goes to the
    /// device info, attributes are kept for the session, and there is no advertising id.
    /// </summary>
    public class SFMCDataUpdater : ISFMCDataUpdater
    {
        /// <summary>
        /// What Android reports for the advertising id when none may be used.
        /// </summary>
        internal const string NoAdvertisingId = "00000000-0000-0000-0000-000000000000";

        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public Task<string> GetIDFAAsync() => Task.FromResult(NoAdvertisingId);

        public void SetContactKey(string contactKey)
        {
            var deviceInfo = Locator.Get<IDeviceInfoService>() as BaseDeviceInfoService;
            if (deviceInfo != null)
            {
                deviceInfo.SFMCContactKey = contactKey;
            }
        }

        public void SetAttribute(string attributeName, string value) => attributes[attributeName] = value;
    }
}
