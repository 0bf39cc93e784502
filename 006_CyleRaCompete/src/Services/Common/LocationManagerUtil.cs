/*
 * Wraps MAUI location and geocoding calls so callers get a Location or Placemark, or null when
 * anything fails. GetCurrentLocationAsync checks permission, asks for a fix and falls back to the
 * last known one. The reverse-geocoding overloads turn a location or coordinates into the first
 * placemark, and one overload chains both steps.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;

namespace CyleRa.Compete.Services.Common
{
    public static class LocationManagerUtil
    {
        public static async Task<Location> GetCurrentLocationAsync(GeolocationAccuracy accuracy, CancellationTokenSource cts)
        {
            try
            {
                var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

                // Only an already granted permission passes, because the method never requests it.
                // The exception thrown here is caught below, so the caller just sees null.
                if (status != PermissionStatus.Granted)
                {
                    throw new PermissionException("Missing Location Permission");
                }

	            // The request times out after 2.5 seconds, and cts lets the caller cancel sooner.
	            var location = await Geolocation.GetLocationAsync(new GeolocationRequest(accuracy, TimeSpan.FromSeconds(2.5)), cts.Token);
                // If no fresh fix arrives, the last known location is used, which may also be
                // null.
                location ??= await Geolocation.GetLastKnownLocationAsync();

                // A location reported as coming from a mock provider is discarded and treated as
                // unavailable.
                if (location?.IsFromMockProvider == true)
                {
                    return null;
                }

                return location;
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
            }
            catch (Exception e)
            {
                // Unable to get location
            }

            return null;
        }

        public static async Task<Placemark> GetReverseGeocodingAsync(CancellationTokenSource cts)
        {
            // Asks for the lowest accuracy. A null location from the first step passes to the
            // overload below, which returns null for it.
            return await GetReverseGeocodingAsync(await GetCurrentLocationAsync(GeolocationAccuracy.Lowest, cts));
        }

        public static async Task<Placemark> GetReverseGeocodingAsync(Location location)
        {
            try
            {
                if (location == null)
                {
                    return null;
                }

                // Only the first placemark is returned; a null or empty result gives null.
                return (await Geocoding.GetPlacemarksAsync(location))?.FirstOrDefault();
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
            }
            catch (Exception ex)
            {
                // Handle exception that may have occurred in geocoding
            }

            return null;
        }

        public static async Task<Placemark> GetReverseGeocodingAsync(double latitude, double longitude)
        {
            try
            {
                // Unlike the other overload, exceptions here are written to the console before
                // null is returned.
                var placemarks = await Geocoding.GetPlacemarksAsync(latitude, longitude);

                return placemarks?.FirstOrDefault();
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
            }
            catch (Exception ex)
            {
                // Handle exception that may have occurred in geocoding
                Console.WriteLine($"Exception generating placemark:  {ex.Message}\n{ex.StackTrace}");
            }

            return null;
        }
    }
}
