using System.Threading.Tasks;
using CyleRa.Compete.Services.AppSettings.Model;

namespace CyleRa.Compete.Models
{
    /// <summary>
    /// Settings the app reads from the platform's remote configuration. The platform's service
    /// derives from <see cref="CyleRa.Compete.Services.RemoteConfig.BaseRemoteConfigService"/>, so
    /// each getter can await the one-time load before it reads; a value that is not configured
    /// comes back null.
    /// </summary>
    public interface IRemoteConfigService
    {
        /// <summary>
        /// The app settings stored under <see cref="AppSettingData.AppSettingConfigName"/>.
        /// </summary>
        Task<AppSettingData> GetAppSettingsAsync();

        /// <summary>
        /// The ad unit configured under <paramref name="configName"/>, e.g. "StatsTabAdConfig".
        /// </summary>
        Task<AdConfig> GetAdConfigAsync(string configName);

        /// <summary>
        /// Where handicap linking is offered and the handicap label used elsewhere.
        /// </summary>
        Task<LinkedHandicapConfig> GetLinkedHandicapConfigAsync();
    }
}
