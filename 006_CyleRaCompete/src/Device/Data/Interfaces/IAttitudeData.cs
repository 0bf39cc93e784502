/*
 * Device orientation given both as roll, pitch and yaw and as quaternion X, Y, Z and W, each a
 * separate double tagged DataMember for serialization.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface IAttitudeData
    {
        #region Attitude Callback Data

        [DataMember]
        double AttitudeRoll { get; }

        [DataMember]
        double AttitudePitch { get; }

        [DataMember]
        double AttitudeYaw { get; }

        [DataMember]
        double QuaternionX { get; }

        [DataMember]
        double QuaternionY { get; }

        [DataMember]
        double QuaternionZ { get; }

        [DataMember]
        double QuaternionW { get; }

        #endregion Attitude Callback Data
    }
}
