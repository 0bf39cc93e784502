using System;
using System.Threading.Tasks;
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.Device.Services.Interfaces
{
    #region Compete implementaion
    /// <summary>
    /// Callback alternative to the manager events; a manager can report both successful updates and
    /// failures to it.
    /// </summary>
    public interface IDeviceLocationListener
    {
        /// <summary>
        /// Receives the sending manager so one listener can serve several managers.
        /// </summary>
        void LocationUpdated(IDeviceLocationManager locationManager, LocationData location);
        /// <summary>
        /// Failure counterpart of the location update callback, carrying the error raised.
        /// </summary>
        void LocationUpdateFailed(IDeviceLocationManager locationManager, Exception error);
    }
    #endregion Compete implementaion

    /// <summary>
    /// Location capability offering both continuous updates and one-off requests; the accuracy and
    /// displacement settings shape the update events.
    /// </summary>
    public interface IDeviceLocationManager : IBaseDeviceServiceManager
    {
        /// <summary>
        ///  Accuracy level of location data
        /// </summary>
        DeviceLocationAccuracy DesiredAccuracy { get; set; }

        /// <summary>
        /// Minimum distance a device must travel before an update event is generated
        /// </summary>
        Double MinimumDisplacement { get; set; }

        /// <summary>
        /// Event triggered when the location is updated
        /// </summary>
        event EventHandler<LocationData> LocationUpdated;

        /// <summary>
        /// Event triggered when location fails to be updated
        /// </summary>
        event EventHandler<Exception> LocationUpdateFailed;

        #region Compete implementaion

        /// <summary>
        /// Listener receives the same updates and failures as the events; setting it replaces any
        /// earlier listener, since the property holds only one.
        /// </summary>
        IDeviceLocationListener Listener { get; set; }

        #endregion Compete implementaion

        //-------------------------------
        /// Location Updates
        //-------------------------------
        bool IsUpdatingLocation { get; }

        /// <summary>
        /// Location updates and failures go to the events and listener until stopped.
        /// </summary>
        void StartUpdatingLocation();

        /// <summary>
        /// Ends continuous updates; it is separate from cancelling a one-off request.
        /// </summary>
        void StopUpdatingLocation();

        //-------------------------------
        /// Location Requests
        //-------------------------------
        Task<LocationData> RequestLocation();

        /// <summary>
        /// Cancels the pending one-off location request started by the request call.
        /// </summary>
        void CancelLocationRequest();
    }
}
