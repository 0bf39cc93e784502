/*
 * Three-axis acceleration as X, Y and Z doubles, each tagged DataMember for serialization.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface IMotionData
    {
        #region Motion Acceleration Data

        [DataMember]
        double AccelerationX { get; }

        [DataMember]
        double AccelerationY { get; }

        [DataMember]
        double AccelerationZ { get; }

        #endregion Motion Acceleration Data
    }
}
