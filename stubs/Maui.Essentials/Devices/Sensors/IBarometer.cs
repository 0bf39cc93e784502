// Stands in for Microsoft.Maui.Devices.Sensors.IBarometer: the device's barometer.
using System;

namespace Microsoft.Maui.Devices.Sensors
{
    public interface IBarometer
    {
        bool IsSupported { get; }

        event EventHandler<BarometerChangedEventArgs> ReadingChanged;

        void Start(SensorSpeed sensorSpeed);

        void Stop();
    }
}
