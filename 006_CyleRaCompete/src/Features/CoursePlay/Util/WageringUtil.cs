/*
 * Decides whether the wager option is enabled by checking the device's country code against the
 * wagering regions in the remote app settings. When no placemark is passed in, the location is
 * resolved by reverse geocoding.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.Common;
using Microsoft.Maui.Devices.Sensors;

namespace CyleRa.Compete.Features.CoursePlay.Util
{
    public static class WageringUtil
    {
        public static async Task<bool> IsWagerOptionEnable(CancellationTokenSource cts, Placemark? placemark = null)
        {
            var remoteConfigService = Locator.Get<IRemoteConfigService>();
            Task<AppSettingData>? settingsTask = null;
            if (remoteConfigService != null)
                settingsTask = remoteConfigService.GetAppSettingsAsync();
            // With no placemark given, the settings fetch and the reverse geocoding run
            // concurrently. Otherwise only the settings task is awaited.
            if (placemark == null)
            {
                var placemarkTask = LocationManagerUtil.GetReverseGeocodingAsync(cts);
                await Task.WhenAll(settingsTask, placemarkTask);
                placemark = placemarkTask.Result;
            }
            else
            {
                await settingsTask;
            }
            // The task has already completed by this point, so Result returns without blocking.
            var setting = settingsTask.Result;

            // Returns true only when settings, placemark and region list all exist and the list
            // contains the country code. A null region list falls through the ?? to false.
            if (setting != null && placemark != null)
            {
                if (setting.WageringRegions?.Contains(placemark?.CountryCode) ?? false)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
