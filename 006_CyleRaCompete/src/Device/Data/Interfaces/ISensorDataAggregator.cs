/*
 * Contract that takes individual sensor readings and tries to combine them into device data, which
 * it also exposes as an IDeviceDataProvider.
 */
using CyleRa.Compete.Device.Data.Models;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface ISensorDataAggregator : IDeviceDataProvider
    {
        void PutSensorData(SensorData deviceData);

        bool TryAggregateSensorData(out DeviceData deviceData);
    }
}
