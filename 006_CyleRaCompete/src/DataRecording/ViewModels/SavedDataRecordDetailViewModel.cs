/*
 * Backs the detail screen for one saved data record, with actions to upload or delete it. Both
 * actions run on a background task and return at once, and their outcomes reach the view through
 * callbacks marshalled onto the UI thread.
 */
using System;
using System.Threading.Tasks;

using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;

namespace CyleRa.Compete.DataRecording.ViewModels
{
    public class SavedDataRecordDetailViewModel : BaseViewModel
    {
        protected ISavedDataRecordDetailViewManager ViewManager { get; }

        protected DataRecord DataRecord { get; }

        protected IDataRecordsService RecordsService { get; }

        protected IDataRecordUploader RecordUploader { get; }

        public SavedDataRecordDetailViewModel(
            ISavedDataRecordDetailViewManager viewManager,
            DataRecord dataRecord,
            IDataRecordsService recordsService,
            IDataRecordUploader recordUploader)
                : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            DataRecord = dataRecord ?? throw new ArgumentNullException(nameof(dataRecord));
            RecordsService = recordsService ?? throw new ArgumentNullException(nameof(recordsService));
            RecordUploader = recordUploader ?? throw new ArgumentNullException(nameof(recordUploader));
        }

        public void UploadDataRecord()
        {
            // Fire-and-forget: the caller gets no task and learns the outcome only through the
            // view callbacks.
            Task.Run(async () => {
                try {
                    await RecordUploader.UploadDataRecord(DataRecord);

                    // The flag is set only after the upload finishes without throwing; a failure
                    // skips it and passes the exception to the view instead.
                    DataRecord.Uploaded = true;

                    RunOnUiThread(ViewManager.OnDataRecordUploadSuccess);

                }
                catch (Exception ex) {
                    RunOnUiThread(() => ViewManager.OnDataRecordUploadFailure(ex));
                }
            });
        }

        public void DeleteDataRecord()
        {
            Task.Run(async () => {
                var deletedSuccessfully = await RecordsService.DeleteDataRecord(DataRecord);

                // When the service reports false the view gets no callback at all.
                if (deletedSuccessfully)
                    RunOnUiThread(ViewManager.OnDataRecordDeleted);
            });
        }
    }
}
