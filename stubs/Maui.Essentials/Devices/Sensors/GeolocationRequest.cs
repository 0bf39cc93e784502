// Stands in for Microsoft.Maui.Devices.Sensors.GeolocationRequest: the accuracy and time limit of a location request.
using System;

namespace Microsoft.Maui.Devices.Sensors
{
    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; }

        public TimeSpan Timeout { get; }
    }
}
