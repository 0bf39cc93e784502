/*
 * Contract for a store of swing DataRecords: counting, listing, creating from device samples with
 * optional template, device type and position labels, and deleting by list index or by record.
 * Deletion results report whether anything was removed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;   // Task
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.DataRecording.Models;

namespace CyleRa.Compete.DataRecording.Interfaces
{
    public interface IDataRecordsService
    {
        Task<int> GetDataRecordCount();
        Task<IList<DataRecord>> GetDataRecords();

        Task<DataRecord> CreateDataRecord(string name, IList<DeviceData> data, SwingTemplate swingTemplate = SwingTemplate.Unknown, DeviceType deviceType = DeviceType.Unknown, DevicePosition devicePosition = DevicePosition.Unknown);
        Task<bool> DeleteDataRecord(int deletionIndex);
        Task<bool> DeleteDataRecord(DataRecord dataRecord);
    }
}
