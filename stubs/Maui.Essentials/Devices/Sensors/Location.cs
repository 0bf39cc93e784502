// Stands in for Microsoft.Maui.Devices.Sensors.Location: a position fix, and the great-circle distance between two.
using System;

namespace Microsoft.Maui.Devices.Sensors
{
    /// <summary>
    /// This stub keeps only part of MAUI's Location: it has no parameterless or copy constructor,
    /// and no Speed, Course or VerticalAccuracy.
    /// </summary>
    public class Location
    {
        private const double EarthRadiusKilometers = 6371.0;
        private const double KilometersPerMile = 1.609344;

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.UtcNow;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }

        /// <summary>
        /// Horizontal accuracy in metres.
        /// </summary>
        public double? Accuracy { get; set; }

        public DateTimeOffset Timestamp { get; set; }

        public bool IsFromMockProvider { get; set; }

        /// <summary>
        /// Haversine distance over a spherical Earth of radius 6371 km.
        /// </summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
        {
            double ToRadians(double degrees) => degrees * Math.PI / 180.0;

            var dLat = ToRadians(latitudeEnd - latitudeStart);
            var dLon = ToRadians(longitudeEnd - longitudeStart);
            var a = Math.Pow(Math.Sin(dLat / 2), 2) +
                    Math.Cos(ToRadians(latitudeStart)) * Math.Cos(ToRadians(latitudeEnd)) * Math.Pow(Math.Sin(dLon / 2), 2);
            var kilometers = EarthRadiusKilometers * 2 * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));

            return units == DistanceUnits.Miles ? kilometers / KilometersPerMile : kilometers;
        }

        public static double CalculateDistance(Location locationStart, Location locationEnd, DistanceUnits units)
        {
            ArgumentNullException.ThrowIfNull(locationStart);
            ArgumentNullException.ThrowIfNull(locationEnd);
            return CalculateDistance(locationStart.Latitude, locationStart.Longitude, locationEnd.Latitude, locationEnd.Longitude, units);
        }
    }
}
