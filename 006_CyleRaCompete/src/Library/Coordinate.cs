/*
 * Latitude/longitude pair in degrees, serializable through DataContract with the derived flags
 * excluded, plus static geodesy helpers on a sphere of radius EarthRadiusMeters. GetDistance
 * delegates to the MAUI Location distance and converts kilometres to meters. GetMidPoint finds the
 * great-circle midpoint and GetBearing the initial bearing, and two offset methods move a point by
 * north/east meters or by a distance along a bearing. Each helper first checks IsValid and on
 * failure returns a sentinel: -1 for distance and bearing, or Invalid() where a coordinate is
 * expected. No result longitude is wrapped back into [-180, 180].
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Maui.Devices.Sensors;

namespace CyleRa.Compete.Library
{
    [DataContract]
    public struct Coordinate
    {
        /// <summary>
        /// Sphere radius in meters shared by both offset methods.
        /// </summary>
        private const double EarthRadiusMeters = 6_378_137.0;

        [DataMember] 
        public double Latitude { get; set; }

        [DataMember] 
        public double Longitude { get; set; }

        /// <summary>
        /// Bounds are inclusive, so (90, 180) is valid and (90.1, 0) is not.
        /// </summary>
        [IgnoreDataMember]
        public bool IsValid => Math.Abs(Latitude) <= 90 && Math.Abs(Longitude) <= 180;

        /// <summary>
        /// double.Epsilon is the smallest positive double, so only an exact zero in both fields
        /// passes.
        /// </summary>
        [IgnoreDataMember] 
        public bool IsZero => Math.Abs(Latitude) < double.Epsilon && Math.Abs(Longitude) < double.Epsilon;

        /// <summary>
        /// Each comparison boxes the doubles into object.Equals, which compares exactly, so values
        /// that differ by rounding are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Coordinate)
            {
                Coordinate other = (Coordinate) obj;

                return
                    Equals(objA: Latitude, objB: other.Latitude) &&
                    Equals(objA: Longitude, objB: other.Longitude);
            }

            return false;
        }

        /// <summary>
        /// Combines the fields as (1*31 + latHash)*31 + lngHash, so swapping latitude and longitude
        /// usually changes the hash; overflow wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            const int hashingBase = 31;
            const int hashingMultiplier = 1;

            int hashCode = hashingMultiplier;

            hashCode = hashCode * hashingBase + Latitude.GetHashCode();
            hashCode = hashCode * hashingBase + Longitude.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Latitude -180 fails IsValid because its magnitude exceeds 90, so every helper treats
        /// this value as invalid input.
        /// </summary>
        public static Coordinate Invalid()
        {
            return new Coordinate
            {
                Latitude = -180.0d,
                Longitude = -180.0d
            };
        }

        public static Coordinate Create(double latitude, double longitude)
        {
            return new Coordinate
            {
                Latitude = latitude,
                Longitude = longitude
            };
        }

        /// <summary>
        /// Returns meters, or -1 when either end is invalid; a real distance is never negative, so
        /// callers can tell the two apart.
        /// </summary>
        public static double GetDistance(Coordinate coordinateStart, Coordinate coordinateEnd)
        {
            if (!(coordinateStart.IsValid && coordinateEnd.IsValid))
            {
                return -1.0d;
            }
            
            Location locationStart = new Location(coordinateStart.Latitude, coordinateStart.Longitude);
            Location locationEnd = new Location(coordinateEnd.Latitude, coordinateEnd.Longitude);

            return Units.KilometersToMeters(
                Location.CalculateDistance(
                    locationStart,
                    locationEnd,
                    DistanceUnits.Kilometers
                )
            );
        }

        /// <summary>
        /// lng2 holds the longitude difference from the start, not the end longitude. Example:
        /// (0,0) to (0,90) gives bx = 0 and by = 1, so lat3 = atan2(0, sqrt(2)) = 0 and lng3 =
        /// atan2(1, 1) = 45 degrees.
        /// </summary>
        public static Coordinate GetMidPoint(Coordinate coordinateStart, Coordinate coordinateEnd)
        {
            if (!(coordinateStart.IsValid && coordinateEnd.IsValid))
            {
                return Coordinate.Invalid();
            }
            
            double lat1 = Units.DegreesToRadians(coordinateStart.Latitude);
            double lng1 = Units.DegreesToRadians(coordinateStart.Longitude);

            double lat2 = Units.DegreesToRadians(coordinateEnd.Latitude);
            double lng2 = Units.DegreesToRadians(coordinateEnd.Longitude) - lng1;

            double bx = Math.Cos(lat2) * Math.Cos(lng2);
            double by = Math.Cos(lat2) * Math.Sin(lng2);
            double lat3 = Math.Atan2(
                Math.Sin(lat1) + Math.Sin(lat2),
                Math.Sqrt((Math.Cos(lat1) + bx) * (Math.Cos(lat1) + bx) + by * by)
            );
            double lng3 = lng1 + Math.Atan2(by, Math.Cos(lat1) + bx);

            double latitude = Units.RadiansToDegrees(lat3);
            double longitude = Units.RadiansToDegrees(lng3);

            return Coordinate.Create(
                latitude: latitude,
                longitude: longitude
            );
        }

        public static double GetBearing(Coordinate coordinateStart, Coordinate coordinateEnd)
        {
            // The bearing represents the angle between a ray starting from coordinateStart that points due north and the
            // great-circle that connects coordinateStart to coordinateEnd.
            if (!(coordinateStart.IsValid && coordinateEnd.IsValid))
            {
                // -1 is outside the normalized [0, 360) range of real bearings.
                return -1.0d;
            }
            
            // Convert to radians
            double lat1 = Units.DegreesToRadians(coordinateStart.Latitude);
            double lat2 = Units.DegreesToRadians(coordinateEnd.Latitude);

            double deltaLng = Units.DegreesToRadians(coordinateEnd.Longitude - coordinateStart.Longitude);

            // x and y are the east and north parts of the initial direction. Due east along the
            // equator gives x > 0 and y = 0, so atan2 yields 90 degrees; due west yields -90,
            // which normalizes to 270.
            double x = Math.Cos(lat2) * Math.Sin(deltaLng);
            double y = Math.Cos(lat1) * Math.Sin(lat2) -
                       Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(deltaLng);

            double bearing = Math.Atan2(x, y);

            // Atan2 returns (-180, 180] once converted to degrees, and adding 360 before the
            // remainder maps it into [0, 360).
            return AngleMath.DegreesNormalize(
                angle: Units.RadiansToDegrees(bearing)
            );
        }

        /// <summary>
        /// Flat-earth approximation for small offsets. Latitude changes by north/R radians; 1000 m
        /// north adds about 0.00898 degrees. Longitude is divided by the parallel's radius
        /// R*cos(lat), so at 60 degrees latitude the same eastward meters move twice as many
        /// degrees as at the equator. Near the poles the divisor approaches zero and the longitude
        /// change grows without bound.
        /// </summary>
        public static Coordinate OffsetCoordinate(Coordinate coordinate, double deltaNorthMeters, double deltaEastMeters)
        {
            if (!coordinate.IsValid)
            {
                return Invalid();
            }
            
            // Magic from: https://en.wikipedia.org/wiki/Geographic_coordinate_system#Cartesian_coordinates
            
            double lat = coordinate.Latitude;
            double lng = coordinate.Longitude;

            double deltaLat = deltaNorthMeters / EarthRadiusMeters;
            double deltaLng = deltaEastMeters / (EarthRadiusMeters * Math.Cos(Units.DegreesToRadians(lat)));

            double newLatitude = lat + Units.RadiansToDegrees(deltaLat);
            double newLongitude = lng + Units.RadiansToDegrees(deltaLng);

            return Create(newLatitude, newLongitude);
        }

        /// <summary>
        /// Sphere destination from a start point, a distance and a bearing in degrees. Bearing 0
        /// from (0,0) gives phi2 = asin(sin d) = d and no longitude change. Bearing 90 on the
        /// equator keeps phi2 at 0 and moves the longitude by exactly d.
        /// </summary>
        public static Coordinate OffsetCoordinateWithHeading(Coordinate coordinate, double deltaMeters, double bearingAngle) 
        {
            if (!coordinate.IsValid)
            {
                return Invalid();
            }
            
            /* Magic from:
             * https://www.movable-type.co.uk/scripts/latlong.html#:~:text=d%20is%20the%20distance%20of%20the%20journey%2C%20R%20is%20the%20earth%E2%80%99s%20radius
             */
            
            double phi1 = Units.DegreesToRadians(coordinate.Latitude);
            double lambda1 = Units.DegreesToRadians(coordinate.Longitude);

            double theta = Units.DegreesToRadians(bearingAngle);
            // Angular distance in radians, i.e. the arc length over the sphere radius.
            double deltaD = deltaMeters / EarthRadiusMeters;

            // Sine and cosine of the angular distance and of the start latitude, each reused in
            // both formulas below.
            double deltaO = Math.Sin(deltaD);
            double deltaA = Math.Cos(deltaD);
            double phiO = Math.Sin(phi1);
            double phiA = Math.Cos(phi1);

            double phi2 = Math.Asin(phiO * deltaA + phiA * deltaO * Math.Cos(theta));
            double lambda2 = lambda1 + Math.Atan2(Math.Sin(theta) * deltaO * phiA, deltaA - phiO * Math.Sin(phi2));

            // Converted back to degrees; neither value is clamped or wrapped.
            phi2 = Units.RadiansToDegrees(phi2);
            lambda2 = Units.RadiansToDegrees(lambda2);

            return Create(phi2, lambda2);
        }
    }
}
