using System;
using System.Threading.Tasks;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The pressure sensor of the device the head runs on: this one has none, so no readings arrive.
    /// </summary>
    public class DeviceAltimeterManager : IDeviceAltimeterManager
    {
        public event EventHandler<double> PressureAltitudeUpdated;

        public bool IsUpdatingPressureAltitude { get; private set; }

        public bool IsAvailable => false;

        public AuthorizationType PreferredAuthorization => AuthorizationType.WhenInUse;

        public AuthorizationStatus AuthorizationStatus => AuthorizationStatus.Authorized;

        public Task<AuthorizationStatus> RequestAuthorization() => Task.FromResult(AuthorizationStatus);

        public void StartUpdatingPressureAltitude() => IsUpdatingPressureAltitude = IsAvailable;

        public void StopUpdatingPressureAltitude() => IsUpdatingPressureAltitude = false;
    }
}
