/*
 * Holds one location fix. A negative accuracy marks the matching value invalid, so
 * HorizontalAccuracy -1 makes IsCoordinateValid false, while 0 still counts as valid.
 */
using CyleRa.Compete.Library;

namespace CyleRa.Compete.Device.Data.Models
{
    public class LocationData : SensorData
    {
        public Coordinate Coordinate { get; set; }

        public double Speed { get; set; }

        public double Altitude { get; set; }

        public double HorizontalAccuracy { get; set; }

        public double VerticalAccuracy { get; set; }

        public bool IsCoordinateValid => HorizontalAccuracy >= 0;

        public bool IsAltitudeValid => VerticalAccuracy >= 0;
    }
}
