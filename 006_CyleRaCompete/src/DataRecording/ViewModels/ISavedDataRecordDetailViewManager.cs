/*
 * Saved record detail callbacks for upload success, upload failure with its exception, and
 * deletion.
 */
using CyleRa.Compete.Base.ViewManagers;
using System;

namespace CyleRa.Compete.DataRecording.ViewModels
{
    public interface ISavedDataRecordDetailViewManager : IBaseViewManager
    {
        void OnDataRecordUploadSuccess();

        void OnDataRecordUploadFailure(Exception error);

        void OnDataRecordDeleted();
    }
}
