// Stands in for Microsoft.Maui.Devices.Sensors.Geocoding: reverse geocoding over the places the settings know. Each
// place has Latitude, Longitude, CountryCode, CountryName, AdminArea, Locality and PostalCode: the list PLACES in the
// settings file, and the device's own place (COUNTRY_CODE, COUNTRY_NAME, ADMIN_AREA, LOCALITY, POSTAL_CODE at
// LATITUDE/LONGITUDE). A place answers for points within 50 km of it, nearest first.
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
            IEnumerable<Placemark> placemarks = KnownPlaces()
                .Select(p => (Place: p, Km: Location.CalculateDistance(latitude, longitude, p.Location.Latitude, p.Location.Longitude, DistanceUnits.Kilometers)))
                .Where(x => x.Km <= PlaceRadiusKilometers)
                .OrderBy(x => x.Km)
                .Select(x => x.Place)
                .ToList();
            return Task.FromResult(placemarks);
        }

        private static IEnumerable<Placemark> KnownPlaces()
        {
            var places = DeviceSettings.GetJson("PLACES");
            if (places?.ValueKind == JsonValueKind.Array)
            {
                foreach (var place in places.Value.EnumerateArray())
                {
                    string Text(string name) => place.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
                    double Number(string name) => place.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.Number ? value.GetDouble() : double.NaN;

                    var placemark = new Placemark
                    {
                        Location = new Location(Number("Latitude"), Number("Longitude")),
                        CountryCode = Text("CountryCode"),
                        CountryName = Text("CountryName"),
                        AdminArea = Text("AdminArea"),
                        Locality = Text("Locality"),
                        PostalCode = Text("PostalCode")
                    };
                    if (!double.IsNaN(placemark.Location.Latitude) && !double.IsNaN(placemark.Location.Longitude))
                    {
                        yield return placemark;
                    }
                }
            }

            var latitude = DeviceSettings.GetDouble("LATITUDE");
            var longitude = DeviceSettings.GetDouble("LONGITUDE");
            var countryCode = DeviceSettings.Get("COUNTRY_CODE");
            if (latitude != null && longitude != null && countryCode != null)
            {
                yield return new Placemark
                {
                    Location = new Location(latitude.Value, longitude.Value),
                    CountryCode = countryCode,
                    CountryName = DeviceSettings.Get("COUNTRY_NAME"),
                    AdminArea = DeviceSettings.Get("ADMIN_AREA"),
                    Locality = DeviceSettings.Get("LOCALITY"),
                    PostalCode = DeviceSettings.Get("POSTAL_CODE")
                };
            }
        }
    }
}
