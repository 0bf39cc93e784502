/*
 * Holds one motion sample of attitude, acceleration and rotation, time-stamped through DataItem.
 */
using CyleRa.Compete.Library;

namespace CyleRa.Compete.Device.Data.Models
{
    public class MovementData : SensorData
    {
        public Attitude Attitude { get; set; }

        public Acceleration Acceleration { get; set; }

        public Rotation Rotation { get; set; }
    }
}
