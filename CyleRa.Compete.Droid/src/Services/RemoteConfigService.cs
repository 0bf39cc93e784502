using System;
using System.Threading.Tasks;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.RemoteConfig;
using Newtonsoft.Json.Linq;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Remote configuration from the REMOTE_CONFIG object of the head's settings file: one entry per
    /// configuration name (BaseAppSettings, the ad configurations, LinkedHandicapConfig). A name the
    /// file lacks gives null, as an unset remote value does.
    /// </summary>
    public class RemoteConfigService : BaseRemoteConfigService, IRemoteConfigService
    {
        public const string LinkedHandicapConfigName = "LinkedHandicapConfig";
        private JObject configs;

        /// <summary>
        /// A service whose values load at once in the background.
        /// </summary>
        public static RemoteConfigService Start()
        {
            var service = new RemoteConfigService();
            _ = service.InitializeAsync();
            return service;
        }

        protected override Task InitializeRemoteConfigAsync()
        {
            configs = (JObject)HeadSettings.Read()[HeadSettings.RemoteConfigKey] ?? new JObject();
            return Task.CompletedTask;
        }

        public Task<AppSettingData> GetAppSettingsAsync() => GetConfigAsync<AppSettingData>(AppSettingData.AppSettingConfigName);

        public Task<AdConfig> GetAdConfigAsync(string configName) => GetConfigAsync<AdConfig>(configName);

        public Task<LinkedHandicapConfig> GetLinkedHandicapConfigAsync() => GetConfigAsync<LinkedHandicapConfig>(LinkedHandicapConfigName);

        private async Task<T> GetConfigAsync<T>(string name) where T : class
        {
            await WaitUntilInitializedAsync();
            return configs[name]?.ToObject<T>();
        }
    }
}
