using System;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Weather.Interfaces;
using Microsoft.Maui.Devices.Sensors;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The barometer of the device the head runs on: its station pressure readings, which the base turns into pressure
    /// altitude with the current weather's sea-level pressure (a device without one reports its GPS altitude).
    /// </summary>
    public class DeviceAltimeterManager : BaseDeviceAltimeterManager
    {
        public DeviceAltimeterManager(IWeatherService weatherService, IDeviceLocationManager locationManager)
            : base(weatherService, locationManager)
        {
        }

        public override bool IsAvailable => Barometer.Default.IsSupported;

        /// <summary>
        /// The barometer needs no permission on Android.
        /// </summary>
        public override AuthorizationStatus AuthorizationStatus => AuthorizationStatus.Authorized;

        protected override void RequestServiceAuthorization(AuthorizationType authorizationType) => CompleteAuthorizationRequest(AuthorizationStatus);

        protected override void StartAltimeterUpdates()
        {
            Barometer.Default.ReadingChanged += OnReadingChanged;
            Barometer.Default.Start(SensorSpeed.Default);
        }

        protected override void StopAltimeterUpdates()
        {
            Barometer.Default.Stop();
            Barometer.Default.ReadingChanged -= OnReadingChanged;
        }

        private void OnReadingChanged(object sender, BarometerChangedEventArgs e)
        {
            LastAltimeterPressure = e.Reading.PressureInHectopascals.HectopascalToMillibar();
        }
    }
}
