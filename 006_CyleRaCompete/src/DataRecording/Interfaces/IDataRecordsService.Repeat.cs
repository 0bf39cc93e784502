/*
 * Stored data records: count, list, create, and delete. A record is created from a name and device
 * data, with swing template, device type and position each defaulting to Unknown. It is deleted
 * either by index or by the record itself, and each delete returns a bool.
 */
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.DataRecording.Interfaces
{
    public interface IDataRecordsService
    {
        Task<int> GetDataRecordCount();

        Task<IList<DataRecord>> GetDataRecords();

        Task<DataRecord> CreateDataRecord(
            string name,
            IList<DeviceData> data,
            SwingTemplate swingTemplate = SwingTemplate.Unknown,
            DeviceType deviceType = DeviceType.Unknown,
            DevicePosition devicePosition = DevicePosition.Unknown);

        Task<bool> DeleteDataRecord(int deletionIndex);

        Task<bool> DeleteDataRecord(DataRecord dataRecord);
    }
}
