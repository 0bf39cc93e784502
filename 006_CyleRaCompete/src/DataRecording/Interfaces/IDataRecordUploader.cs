/*
 * Contract for sending a single DataRecord to a remote service.
 */
using System.Threading.Tasks;
using CyleRa.Compete.DataRecording.Models;

namespace CyleRa.Compete.DataRecording.Interfaces;

public interface IDataRecordUploader
{
    Task UploadDataRecord(DataRecord dataRecord);
}
