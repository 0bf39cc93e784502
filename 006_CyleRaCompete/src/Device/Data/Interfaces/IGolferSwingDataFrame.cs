/*
 * One recorded swing frame: identifier, swing template, device type and position, and an array of
 * sensor data frames, all tagged DataMember. The Location region holds these identifying fields,
 * not coordinates.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface IGolferSwingDataFrame
    {
        #region Location

        [DataMember]
        string Identifier { get; }

        [DataMember]
        SwingTemplate SwingTemplate { get; }

        [DataMember]
        DeviceType DeviceType { get; }

        [DataMember]
        DevicePosition DevicePosition { get; }

        #endregion Location

        #region DataFrame Sensor Data

        [DataMember]
        ISensorDataFrame[] SensorData { get; }

        #endregion DataFrame Sensor Data
    }
}
