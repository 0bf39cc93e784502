using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    /// <summary>
    /// Per-axis rotation rates of a sensor frame; each member is a serialization data member, so
    /// renaming changes the serialized shape.
    /// </summary>
    public interface IRotationData
    {
        /// <summary>
        /// Rate of rotation around the X axis
        /// </summary>
        [DataMember]
        double RotationX { get; }

        /// <summary>
        /// Rate of rotation around the Y axis
        /// </summary>
        [DataMember]
        double RotationY { get; }

        /// <summary>
        /// Rate of rotation around the Z axis
        /// </summary>
        [DataMember]
        double RotationZ { get; }
    }
}
