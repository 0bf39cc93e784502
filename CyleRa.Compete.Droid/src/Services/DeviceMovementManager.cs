using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Hardware;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The device's motion from its accelerometer (in g, gravity included) and gyroscope, sampled at the update
    /// interval: each accelerometer reading makes a movement sample with the latest rotation, passed through the
    /// data transformers. A device without an accelerometer reports a started update stream as failed.
    /// </summary>
    public class DeviceMovementManager : Java.Lang.Object, IDeviceMovementManager, ISensorEventListener
    {
        private Rotation rotation;

        public event EventHandler<MovementData> MovementUpdated;

        public event EventHandler<Exception> MovementUpdateFailed;

        public double UpdateInterval { get; set; } = 0.01;

        public IList<IDeviceDataTransformer<MovementData>> DataTransformers { get; set; } = new List<IDeviceDataTransformer<MovementData>>();

        public IDeviceMovementListener Listener { get; set; }

        public bool IsUpdatingMovement { get; private set; }

        public bool IsAvailable => Sensors?.GetDefaultSensor(SensorType.Accelerometer) != null;

        public AuthorizationType PreferredAuthorization => AuthorizationType.WhenInUse;

        /// <summary>
        /// Motion sensors need no permission on Android.
        /// </summary>
        public AuthorizationStatus AuthorizationStatus => AuthorizationStatus.Authorized;

        private static SensorManager Sensors => (SensorManager)Android.App.Application.Context?.GetSystemService(Context.SensorService);

        public Task<AuthorizationStatus> RequestAuthorization() => Task.FromResult(AuthorizationStatus);

        /// <summary>
        /// Listens to the sensors at the update interval; without an accelerometer it reports the failure
        /// without counting as updating, so a listener that restarts a running manager on failure does not
        /// start it again from inside this call.
        /// </summary>
        public void StartUpdatingMovement()
        {
            if (IsUpdatingMovement)
            {
                return;
            }

            var sensors = Sensors;
            var accelerometer = sensors?.GetDefaultSensor(SensorType.Accelerometer);
            if (accelerometer == null)
            {
                var error = new NotSupportedException("This device has no motion sensor.");
                MovementUpdateFailed?.Invoke(this, error);
                Listener?.MovementUpdateFailed(this, error);
                return;
            }

            // As on Android, a sampling period above SensorDelay.Normal is given in microseconds.
            var period = (SensorDelay)(int)(UpdateInterval * 1000000);
            rotation = default;
            IsUpdatingMovement = true;
            if (sensors.GetDefaultSensor(SensorType.Gyroscope) is { } gyroscope)
            {
                sensors.RegisterListener(this, gyroscope, period);
            }

            sensors.RegisterListener(this, accelerometer, period);
        }

        public void StopUpdatingMovement()
        {
            if (IsUpdatingMovement)
            {
                Sensors?.UnregisterListener(this);
                IsUpdatingMovement = false;
            }
        }

        public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
        {
        }

        public void OnSensorChanged(SensorEvent e)
        {
            if (e.Sensor.Type == SensorType.Gyroscope)
            {
                rotation = new Rotation { X = e.Values[0], Y = e.Values[1], Z = e.Values[2] };
                return;
            }

            var movement = new MovementData
            {
                Acceleration = new Acceleration { X = e.Values[0] / SensorManager.StandardGravity, Y = e.Values[1] / SensorManager.StandardGravity, Z = e.Values[2] / SensorManager.StandardGravity },
                Rotation = rotation
            };
            foreach (var transformer in DataTransformers)
            {
                movement = transformer.TransformData(movement);
            }

            MovementUpdated?.Invoke(this, movement);
            Listener?.MovementUpdated(this, movement);
        }
    }
}
