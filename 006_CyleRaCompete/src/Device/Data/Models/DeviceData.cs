/*
 * One combined record of a location and a movement sample, flattened into DataContract members
 * that read through the referenced objects and fall back to 0 when Location or Movement is null.
 * Only the flat computed members carry DataMember, so Location and Movement themselves are not
 * serialized.
 */
using CyleRa.Compete.Device.Data.Interfaces;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Models
{
    [DataContract]
    public class DeviceData : DataItem, ISensorDataFrame, IPositionData, IMotionData, IRotationData, IAttitudeData
    {
        public LocationData Location { get; set; }

        public MovementData Movement { get; set; }

        /// <summary>
        /// Seconds since the Unix epoch with millisecond precision; a Time 1.5 s after the epoch in
        /// UTC gives 1.5. DateTimeOffset follows Time's Kind, which is UTC for the default set by
        /// DataItem.
        /// </summary>
        [DataMember]
        public double Timestamp => new DateTimeOffset(Time).ToUnixTimeMilliseconds() / 1000d;


        [DataMember]
        public double Latitude => Location?.Coordinate.Latitude ?? 0;
        [DataMember]
        public double Longitude => Location?.Coordinate.Longitude ?? 0;
        [DataMember]
        public double Altitude => Location?.Altitude ?? 0;
        [DataMember]
        public double AccelerationX => Movement?.Acceleration.X ?? 0;
        [DataMember]
        public double AccelerationY => Movement?.Acceleration.Y ?? 0;
        [DataMember]
        public double AccelerationZ => Movement?.Acceleration.Z ?? 0;
        [DataMember]
        public double RotationX => Movement?.Rotation.X ?? 0;
        [DataMember]
        public double RotationY => Movement?.Rotation.Y ?? 0;
        [DataMember]
        public double RotationZ => Movement?.Rotation.Z ?? 0;
        [DataMember]
        public double AttitudeRoll => Movement?.Attitude.Roll ?? 0;
        [DataMember]
        public double AttitudePitch => Movement?.Attitude.Pitch ?? 0;
        [DataMember]
        public double AttitudeYaw => Movement?.Attitude.Yaw ?? 0;
        [DataMember]
        public double QuaternionX => Movement?.Attitude.QuaternionX ?? 0;
        [DataMember]
        public double QuaternionY => Movement?.Attitude.QuaternionY ?? 0;
        [DataMember]
        public double QuaternionZ => Movement?.Attitude.QuaternionZ ?? 0;
        [DataMember]
        public double QuaternionW => Movement?.Attitude.QuaternionW ?? 0;
    }
}
