using System;
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.Device.Services.Interfaces
{
    /// <summary>
    /// Pressure-based altitude capability; readings arrive through the update event only while
    /// updating is started.
    /// </summary>
    public interface IDeviceAltimeterManager : IBaseDeviceServiceManager
    {
        /// <summary>
        /// True between a start call and the matching stop call.
        /// </summary>
        bool IsUpdatingPressureAltitude { get; }

        /// <summary>
        /// Event triggered when the pressure data was updated
        /// </summary>
        event EventHandler<double> PressureAltitudeUpdated;

        /// <summary>
        /// Readings are raised through the pressure altitude event until stopped.
        /// </summary>
        void StartUpdatingPressureAltitude();

        /// <summary>
        /// Ends the pressure altitude event stream started by the start call.
        /// </summary>
        void StopUpdatingPressureAltitude();
    }
}
