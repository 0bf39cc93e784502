namespace Cylera.Geofence.Common.Model
{
    /// <summary>
    /// A point on the earth in decimal degrees.
    /// </summary>
    public class GeoCoordinate
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
