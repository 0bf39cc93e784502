// Stands in for Microsoft.Maui.Devices.Sensors.Geolocation: the device is where the settings LATITUDE and LONGITUDE
// (and ALTITUDE, ACCURACY in metres, MOCK_LOCATION) put it; with no position set, there is no fix. Asking needs the
// LocationWhenInUse permission, as on the device.
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace Microsoft.Maui.Devices.Sensors
{
    public static class Geolocation
    {
        private static Location lastKnown;

        public static async Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
        {
            ArgumentNullException.ThrowIfNull(request);
            cancelToken.ThrowIfCancellationRequested();
            if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
            {
                throw new PermissionException("LocationWhenInUse permission was not granted");
            }

            var latitude = DeviceSettings.GetDouble("LATITUDE");
            var longitude = DeviceSettings.GetDouble("LONGITUDE");
            if (latitude == null || longitude == null)
            {
                return null;
            }

            var location = new Location(latitude.Value, longitude.Value)
            {
                Altitude = DeviceSettings.GetDouble("ALTITUDE"),
                Accuracy = DeviceSettings.GetDouble("ACCURACY"),
                IsFromMockProvider = DeviceSettings.GetBool("MOCK_LOCATION")
            };
            lastKnown = location;
            return location;
        }

        /// <summary>
        /// The last fix this app got, or null before the first.
        /// </summary>
        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(lastKnown);
        }
    }
}
