using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The motion sensors of the device the head runs on: this one has none, so the manager says it
    /// is unavailable and a started update stream reports that failure.
    /// </summary>
    public class DeviceMovementManager : IDeviceMovementManager
    {
        public event EventHandler<MovementData> MovementUpdated;

        public event EventHandler<Exception> MovementUpdateFailed;

        public double UpdateInterval { get; set; } = 0.01;

        public IList<IDeviceDataTransformer<MovementData>> DataTransformers { get; set; } = new List<IDeviceDataTransformer<MovementData>>();

        public IDeviceMovementListener Listener { get; set; }

        public bool IsUpdatingMovement { get; private set; }

        public bool IsAvailable => false;

        public AuthorizationType PreferredAuthorization => AuthorizationType.WhenInUse;

        /// <summary>
        /// Motion sensors need no permission on Android.
        /// </summary>
        public AuthorizationStatus AuthorizationStatus => AuthorizationStatus.Authorized;

        public Task<AuthorizationStatus> RequestAuthorization() => Task.FromResult(AuthorizationStatus);

        /// <summary>
        /// Reports the failure without counting as updating, so a listener that restarts a running
        /// manager on failure does not start it again from inside this call.
        /// </summary>
        public void StartUpdatingMovement()
        {
            IsUpdatingMovement = IsAvailable;
            var error = new NotSupportedException("This device has no motion sensor.");
            MovementUpdateFailed?.Invoke(this, error);
            Listener?.MovementUpdateFailed(this, error);
        }

        public void StopUpdatingMovement()
        {
            IsUpdatingMovement = false;
        }
    }
}
