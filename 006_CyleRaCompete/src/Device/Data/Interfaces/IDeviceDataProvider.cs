/*
 * Exposes collected DeviceData as a list, with a call to clear it.
 */
using CyleRa.Compete.Device.Data.Models;
using System.Collections.Generic;

namespace CyleRa.Compete.Device.Data.Interfaces
{
    public interface IDeviceDataProvider
    {
        IList<DeviceData> Data { get; }

        void ClearData();
    }
}
