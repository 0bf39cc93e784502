/*
 * Wraps the platform geolocation service behind IDeviceLocationManager. Every read goes through
 * GetLocationAsync, which asks for a fix at the accuracy mapped from DesiredAccuracy, waits at
 * most five seconds, and converts the result to LocationData. RequestLocation serves one-off
 * reads, and a newer request or CancelLocationRequest cancels them. StartUpdatingLocation runs a
 * timer that polls once a second. Update reports a fix only when it lies at least
 * MinimumDisplacement from the last reported one, sending it to both the event and the Listener.
 * Failures while polling go to LocationUpdateFailed and the Listener, so they never escape the
 * timer callback.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Compete.CoursePlay.Debugging;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The device's position from the platform's geolocation: one-off requests, and while updating,
    /// a fix every second that is reported once the device has moved the minimum displacement (and written to
    /// the GPS console).
    /// </summary>
    public class DeviceLocationManager : IDeviceLocationManager
    {
        /// <summary>
        /// Gap between polls. Each tick starts a fresh single geolocation request instead of
        /// subscribing to continuous updates.
        /// </summary>
        private static readonly TimeSpan UpdatePeriod = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Passed to GeolocationRequest as its timeout, so one read, whether polled or requested,
        /// is bounded by five seconds.
        /// </summary>
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Non-null exactly while updating. IsUpdatingLocation reads it, and Update checks it again
        /// after its await, so a fix that arrives after StopUpdatingLocation is dropped.
        /// </summary>
        private Timer updates;
        /// <summary>
        /// The last fix passed to listeners, which the displacement filter measures against.
        /// StartUpdatingLocation clears it, so the first fix after a start is always reported.
        /// </summary>
        private LocationData lastReported;
        /// <summary>
        /// Source for the current one-off request, replaced on each RequestLocation. The polling
        /// path never uses it.
        /// </summary>
        private CancellationTokenSource request;

        public event EventHandler<LocationData> LocationUpdated;

        public event EventHandler<Exception> LocationUpdateFailed;

        public DeviceLocationAccuracy DesiredAccuracy { get; set; } = DeviceLocationAccuracy.Best;

        public double MinimumDisplacement { get; set; }

        public IDeviceLocationListener Listener { get; set; }

        public bool IsUpdatingLocation => updates != null;

        public bool IsAvailable => true;

        public AuthorizationType PreferredAuthorization => AuthorizationType.WhenInUse;

        /// <summary>
        /// Reads the when-in-use permission status synchronously by waiting on the task's Result,
        /// then maps it through ToAuthorization.
        /// </summary>
        public AuthorizationStatus AuthorizationStatus => ToAuthorization(Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>().Result);

        public async Task<AuthorizationStatus> RequestAuthorization()
        {
            return ToAuthorization(await Permissions.RequestAsync<Permissions.LocationWhenInUse>());
        }

        public void StartUpdatingLocation()
        {
            // A second call while already updating does nothing, so at most one timer exists.
            if (updates == null)
            {
                lastReported = null;
                // A due time of zero starts the first poll at once, with later polls every
                // UpdatePeriod.
                updates = new Timer(_ => Update(), null, TimeSpan.Zero, UpdatePeriod);
            }
        }

        public void StopUpdatingLocation()
        {
            // Disposing stops further ticks. A poll already awaiting a fix can still complete, and
            // Update's IsUpdatingLocation check then discards its result.
            updates?.Dispose();
            updates = null;
        }

        public async Task<LocationData> RequestLocation()
        {
            // Signals cancellation to any earlier request that is still pending before the new
            // source replaces it.
            request?.Cancel();
            request = new CancellationTokenSource();
            return await GetLocationAsync(request.Token);
        }

        public void CancelLocationRequest()
        {
            // Affects one-off requests only, because polling passes CancellationToken.None.
            request?.Cancel();
        }

        /// <summary>
        /// Async void because the Timer callback cannot await. Every exception is therefore caught
        /// here and turned into failure notifications.
        /// </summary>
        private async void Update()
        {
            try
            {
                var location = await GetLocationAsync(CancellationToken.None);
                // A null fix is skipped silently, as is a fix that arrives after updates stopped.
                if (location == null || !IsUpdatingLocation)
                {
                    return;
                }

                // Displacement filter, for example: with MinimumDisplacement 5, a fix 3 units from
                // lastReported is dropped and lastReported is kept. Slow drift therefore builds up
                // until it reaches 5, and only then is a fix reported.
                if (lastReported != null && Coordinate.GetDistance(lastReported.Coordinate, location.Coordinate) < MinimumDisplacement)
                {
                    return;
                }

                lastReported = location;
                // Uses the invariant culture so the separator is always a point: six decimals for
                // latitude and longitude, and accuracy rounded to whole metres, as in 51.500000,
                // -0.120000 ±8 m.
                GpsConsole.Shared.Write("GPS", string.Format(CultureInfo.InvariantCulture, "{0:0.000000}, {1:0.000000} ±{2:0} m", location.Coordinate.Latitude, location.Coordinate.Longitude, location.HorizontalAccuracy));
                // The event and the Listener receive the same fix, the event first.
                LocationUpdated?.Invoke(this, location);
                Listener?.LocationUpdated(this, location);
            }
            catch (Exception ex)
            {
                LocationUpdateFailed?.Invoke(this, ex);
                Listener?.LocationUpdateFailed(this, ex);
            }
        }

        private async Task<LocationData> GetLocationAsync(CancellationToken token)
        {
            Location location;
            try
            {
                location = await Geolocation.GetLocationAsync(new GeolocationRequest(ToAccuracy(DesiredAccuracy), RequestTimeout), token);
            }
            catch (PermissionException)
            {
                // A permission denial surfaces as DeviceServiceUsageDeniedException. When polling
                // it reaches LocationUpdateFailed; from RequestLocation it propagates to the
                // caller.
                throw new DeviceServiceUsageDeniedException();
            }

            if (location == null)
            {
                return null;
            }

            // Missing values become defaults. No altitude gives Altitude 0 and VerticalAccuracy
            // -1. No accuracy gives 0. An unset timestamp becomes the current UTC time. With
            // altitude present, VerticalAccuracy takes the same Accuracy value as
            // HorizontalAccuracy.
            return new LocationData
            {
                Coordinate = Coordinate.Create(location.Latitude, location.Longitude),
                Altitude = location.Altitude ?? 0,
                HorizontalAccuracy = location.Accuracy ?? 0,
                VerticalAccuracy = location.Altitude.HasValue ? location.Accuracy ?? 0 : -1,
                Time = location.Timestamp == default ? DateTime.UtcNow : location.Timestamp.UtcDateTime
            };
        }

        /// <summary>
        /// Best and BestForNavigation both map to the platform's Best. Any level not listed falls
        /// back to the platform default.
        /// </summary>
        private static GeolocationAccuracy ToAccuracy(DeviceLocationAccuracy accuracy)
        {
            switch (accuracy)
            {
                case DeviceLocationAccuracy.Best:
                case DeviceLocationAccuracy.BestForNavigation:
                    return GeolocationAccuracy.Best;
                case DeviceLocationAccuracy.NearestTenMeters:
                    return GeolocationAccuracy.High;
                case DeviceLocationAccuracy.HundredMeters:
                    return GeolocationAccuracy.Medium;
                case DeviceLocationAccuracy.Kilometer:
                    return GeolocationAccuracy.Low;
                case DeviceLocationAccuracy.ThreeKilometers:
                    return GeolocationAccuracy.Lowest;
                default:
                    return GeolocationAccuracy.Default;
            }
        }

        /// <summary>
        /// Granted becomes Authorized. Denied, Disabled and Restricted all become Denied. Anything
        /// else, such as Unknown, becomes Undetermined.
        /// </summary>
        internal static AuthorizationStatus ToAuthorization(PermissionStatus status)
        {
            switch (status)
            {
                case PermissionStatus.Granted:
                    return AuthorizationStatus.Authorized;
                case PermissionStatus.Denied:
                case PermissionStatus.Disabled:
                case PermissionStatus.Restricted:
                    return AuthorizationStatus.Denied;
                default:
                    return AuthorizationStatus.Undetermined;
            }
        }
    }
}
