// Stands in for Microsoft.Maui.Devices.Sensors.Geocoding: reverse geocoding over the places the settings know: the
// list PLACES in the settings file ([{"Latitude": 40.71, "Longitude": -74.0, "CountryCode": "US"}, ...]) and the
// device's own place (COUNTRY_CODE at LATITUDE/LONGITUDE). A place answers for points within 50 km of it, nearest
// first; elsewhere there is no placemark.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Microsoft.Maui.Devices.Sensors
{
    public static class Geocoding
    {
        private const double PlaceRadiusKilometers = 50;

        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location)
        {
            return GetPlacemarksAsync(location.Latitude, location.Longitude);
        }

        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
        {
            // Each placemark here carries only CountryCode, taken from the settings rather than
            // from a platform geocoder, whereas MAUI's geocoder also fills the address fields the
            // platform returns, such as locality and admin area.
            IEnumerable<Placemark> placemarks = KnownPlaces()
                .Select(p => (p.CountryCode, Km: Location.CalculateDistance(latitude, longitude, p.Latitude, p.Longitude, DistanceUnits.Kilometers)))
                .Where(x => x.Km <= PlaceRadiusKilometers)
                .OrderBy(x => x.Km)
                .Select(x => new Placemark { CountryCode = x.CountryCode })
                .ToList();
            return Task.FromResult(placemarks);
        }

        private static IEnumerable<(double Latitude, double Longitude, string CountryCode)> KnownPlaces()
        {
            var places = DeviceSettings.GetJson("PLACES");
            if (places?.ValueKind == JsonValueKind.Array)
            {
                foreach (var place in places.Value.EnumerateArray())
                {
                    if (place.TryGetProperty("Latitude", out var latitude) && latitude.ValueKind == JsonValueKind.Number &&
                        place.TryGetProperty("Longitude", out var longitude) && longitude.ValueKind == JsonValueKind.Number &&
                        place.TryGetProperty("CountryCode", out var countryCode) && countryCode.ValueKind == JsonValueKind.String)
                    {
                        yield return (latitude.GetDouble(), longitude.GetDouble(), countryCode.GetString());
                    }
                }
            }

            var deviceLatitude = DeviceSettings.GetDouble("LATITUDE");
            var deviceLongitude = DeviceSettings.GetDouble("LONGITUDE");
            var deviceCountryCode = DeviceSettings.Get("COUNTRY_CODE");
            if (deviceLatitude != null && deviceLongitude != null && deviceCountryCode != null)
            {
                yield return (deviceLatitude.Value, deviceLongitude.Value, deviceCountryCode);
            }
        }
    }
}
