/*
 * Sensor data source built on the provider. It starts and stops updates at a settable interval,
 * exposes the latest sample and an updating flag, and raises events per update or error.
 */
using CyleRa.Compete.Device.Data.Models;
using System;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface IDeviceDataService : IDeviceDataProvider
    {
        event EventHandler<DeviceData> DataUpdated;

        event EventHandler<Exception> DataUpdateError;

        DeviceData LatestData { get; }

        double UpdateInterval { get; set; }

        bool IsUpdatingData { get; }

        void StartUpdatingData();

        void StopUpdatingData();
    }
}
