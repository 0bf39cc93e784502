// Stands in for the barometer sensor of Microsoft.Maui.Essentials: the device has one when the setting PRESSURE (the
// station pressure in hectopascals) is given; once started, it reports that setting at once and then every 200 ms
// (the Default sensor speed's interval).
using System;
using System.Threading;
using Microsoft.Maui.ApplicationModel;

namespace Microsoft.Maui.Devices.Sensors
{
    internal sealed class BarometerImplementation : IBarometer
    {
        private Timer readings;

        public event EventHandler<BarometerChangedEventArgs> ReadingChanged;

        public bool IsSupported => DeviceSettings.GetDouble("PRESSURE") != null;

        public void Start(SensorSpeed sensorSpeed)
        {
            if (!IsSupported)
            {
                throw new FeatureNotSupportedException("This device has no barometer.");
            }

            var interval = TimeSpan.FromMilliseconds(200);
            Report(null);
            readings = new Timer(Report, null, interval, interval);
        }

        public void Stop()
        {
            readings?.Dispose();
            readings = null;
        }

        private void Report(object state)
        {
            if (DeviceSettings.GetDouble("PRESSURE") is { } pressure)
            {
                ReadingChanged?.Invoke(this, new BarometerChangedEventArgs(new BarometerData(pressure)));
            }
        }
    }
}
