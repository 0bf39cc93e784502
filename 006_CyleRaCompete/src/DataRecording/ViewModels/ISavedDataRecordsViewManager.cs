/*
 * Saved records list callbacks for records loaded, one deleted at an index, and one selected.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.DataRecording.Models;

namespace CyleRa.Compete.DataRecording.ViewModels
{
    public interface ISavedDataRecordsViewManager : IBaseViewManager
    {
        void OnDataRecordsLoaded();

        void OnDataRecordDeleted(int deletionIndex);

        void OnDataRecordSelected(DataRecord dataRecord);
    }
}
