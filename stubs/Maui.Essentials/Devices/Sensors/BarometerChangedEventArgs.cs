// Stands in for Microsoft.Maui.Devices.Sensors.BarometerChangedEventArgs: the reading a barometer reports.
using System;

namespace Microsoft.Maui.Devices.Sensors
{
    public class BarometerChangedEventArgs : EventArgs
    {
        public BarometerChangedEventArgs(BarometerData reading)
        {
            Reading = reading;
        }

        public BarometerData Reading { get; }
    }
}
