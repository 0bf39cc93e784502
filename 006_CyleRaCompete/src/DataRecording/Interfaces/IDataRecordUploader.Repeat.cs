/*
 * Uploads one DataRecord asynchronously; completion or failure arrives through the returned Task.
 */
using CyleRa.Compete.DataRecording.Models;
using System.Threading.Tasks;

namespace CyleRa.Compete.DataRecording.Interfaces
{
    public interface IDataRecordUploader
    {
        Task UploadDataRecord(DataRecord dataRecord);
    }
}
