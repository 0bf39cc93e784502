/*
 * Geographic position as latitude, longitude and altitude doubles, each tagged DataMember for
 * serialization.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface IPositionData
    {
        #region Position Location Data

        [DataMember]
        double Latitude { get; }

        [DataMember]
        double Longitude { get; }

        [DataMember]
        double Altitude { get; }

        #endregion Position Location Data
    }
}
