/*
 * Keeps swing DataRecords in a list held only in memory for the lifetime of the service instance.
 * Each new record is stamped with the signed-in user's Guid when one is available, otherwise with
 * a guest Guid. Deletion by record resolves to a list index and reuses index deletion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Util;

using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.DataRecording.Services
{
    public class TransientMemoryDataRecordsService : IDataRecordsService
    {
        /// <summary>
        /// Generated once in the constructor, so every unauthenticated record from this instance
        /// carries the same value.
        /// </summary>
        private readonly string guestGuid;
        private readonly IList<DataRecord> dataRecords;
        private readonly IAuthenticationService authService;

        public TransientMemoryDataRecordsService(IAuthenticationService authService)
        {
            guestGuid = NewGuid();
            dataRecords = new List<DataRecord>();

            this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
        }

        public Task<int> GetDataRecordCount()
        {
            return Task.FromResult(dataRecords.Count);
        }

        public Task<IList<DataRecord>> GetDataRecords()
        {
            // Hands back the live list itself, so the caller sees later additions and deletions,
            // and any change it makes alters this store.
            return Task.FromResult(dataRecords);
        }

        public async Task<DataRecord> CreateDataRecord(string name, IList<DeviceData> data, SwingTemplate swingTemplate = SwingTemplate.Unknown, DeviceType deviceType = DeviceType.Unknown, DevicePosition devicePosition = DevicePosition.Unknown)
        {
            string guid = null;

            var authenticated = await authService.IsAuthenticated();
            if (authenticated)
            {
                var userProfile = await authService.GetUserProfileAsync(false);
                // A null profile or a null profile Guid leaves guid null, so the guest Guid is
                // used.
                guid = userProfile?.Guid;
            }

            // The sample list is stored as given rather than copied, and Uploaded starts false.
            var dataRecord = new DataRecord()
            {
                Id = guid ?? guestGuid,
                Uploaded = false,
                Name = name,
                Data = data,
                SwingTemplate = swingTemplate,
                DeviceType = deviceType,
                DevicePosition = devicePosition,
            };

            dataRecords.Add(dataRecord);

            return dataRecord;
        }

        public Task<bool> DeleteDataRecord(int deletionIndex)
        {
            // Removes only when IsIndexValid accepts the index; the result tells the caller
            // whether anything was removed.
            bool deleted = dataRecords.IsIndexValid(deletionIndex);

            if (deleted)
            {
                dataRecords.RemoveAt(deletionIndex);
            }

            return Task.FromResult(deleted);
        }

        public Task<bool> DeleteDataRecord(DataRecord dataRecord)
        {
            if (dataRecord == null)
            {
                return Task.FromResult(false);
            }

            // IndexOf matches by reference, since DataRecord does not override Equals, so only the
            // stored instance is found; a miss gives -1, which goes through the same index check.
            int deletionIndex = dataRecords.IndexOf(dataRecord);
            return DeleteDataRecord(deletionIndex);
        }

        private static string NewGuid()
        {
            Guid guid = Guid.NewGuid();
            return guid.ToString();
        }
    }
}
