using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    /// <summary>
    /// Abstract representation of a sensor data frame. Contains information
    /// related to position and full motion data, along with a timestamp.
    /// </summary>
    /// <seealso cref="IPositionData"/>
    /// <seealso cref="IMotionData"/>
    /// <seealso cref="IRotationData"/>
    /// <seealso cref="IAttitudeData"/>
    public interface ISensorDataFrame : IPositionData, IMotionData, IRotationData, IAttitudeData
    {
        /// <summary>
        /// Timestamp of the measured data
        /// </summary>
        [DataMember]
        double Timestamp { get; }
    }
}
