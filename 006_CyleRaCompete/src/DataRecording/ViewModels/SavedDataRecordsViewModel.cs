/*
 * Backs a screen listing saved swing recordings and an item view for each row.
 * SavedDataRecordsViewModel loads and deletes records through IDataRecordsService on a background
 * task, then notifies the view manager on the UI thread. DataRecordItemViewModel formats one
 * record's title, start time, duration and labels.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.DataRecording.ViewModels;

public class SavedDataRecordsViewModel : BaseViewModel
{
    protected ISavedDataRecordsViewManager ViewManager { get; }
    protected IDataRecordsService RecordsService { get; }

    public IList<DataRecord> DataRecords { get; protected set; }
    /// <summary>
    /// Zero until the first refresh sets DataRecords, so TitleText then reads "0 Saved Recordings".
    /// </summary>
    public int DataRecordsCount => DataRecords?.Count ?? 0;

    public string TitleText => $"{DataRecordsCount} Saved Recordings";
    
    public SavedDataRecordsViewModel(ISavedDataRecordsViewManager viewManager, IDataRecordsService recordsService) : base(viewManager)
    {
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
        RecordsService = recordsService ?? throw new ArgumentNullException(nameof(recordsService));
    }

    public void RefreshDataRecords()
    {
        // The work runs off the calling thread and the method returns at once; the view learns of
        // new data only through OnDataRecordsLoaded.
        Task.Run(async () =>
        {
            DataRecords = await RecordsService.GetDataRecords();

            RunOnUiThread(ViewManager.OnDataRecordsLoaded);
        });
    }

    public void DeleteDataRecord(int deletionIndex)
    {
        Task.Run(async () =>
        {
            // The list is fetched again only after a successful delete, and the view gets the
            // removed index so it can drop that row; a rejected index produces no callback.
            var deleted = await RecordsService.DeleteDataRecord(deletionIndex);

            if (deleted)
            {
                // Retrieve a fresh list
                DataRecords = await RecordsService.GetDataRecords();
                RunOnUiThread(() => ViewManager.OnDataRecordDeleted(deletionIndex));
            }
        });
    }

    public void SelectDataRecord(int selectionIndex)
    {
        // An index outside the loaded list, or a list not yet loaded, is ignored without notifying
        // the view.
        if (DataRecords?.IsIndexValid(selectionIndex) == true)
        {
            var selectedRecord = DataRecords[selectionIndex];

            RunOnUiThread(() => ViewManager.OnDataRecordSelected(selectedRecord));
        }
    }
}


public class DataRecordItemViewModel
{
    public DataRecord DataRecord { get; }

    /// <summary>
    /// Records with a null name show the default title.
    /// </summary>
    public string TitleText => (DataRecord.Name ?? "Swing Data Recording");
    public string DetailsText
    {
        get
        {
            string timeText = null;

            DateTime? startTime = DataRecord?.StartTime?.ToLocalTime();
            DateTime? stopTime = DataRecord?.StopTime?.ToLocalTime();

            // DetailsText stays null unless the record has both a first and a last sample time,
            // and both are converted to local time first.
            if (startTime.HasValue && stopTime.HasValue)
            {
                var duration = (stopTime.Value - startTime.Value);

                timeText = GetTimeText(startTime.Value) + " (+" + GetDurationText(duration) + ")";
            }

            return timeText;
        }
    }

    public string SwingTemplateText => ("Swing Template: " + Compete.Device.Data.Util.ResourceUtil.GetSwingTemplateString(DataRecord.SwingTemplate));
    public string DevicePositionText => ("Device Position: " + Compete.Device.Data.Util.ResourceUtil.GetDevicePositionString(DataRecord.DevicePosition));

    public DataRecordItemViewModel(DataRecord dataRecord)
    {
        DataRecord = dataRecord ?? throw new ArgumentNullException(nameof(dataRecord));
    }

    private string GetTimeText(DateTime dateTime)
    {
        return dateTime.ToString("MM/dd/yy HH:mm:ss");
    }

    private string GetDurationText(TimeSpan timeSpan)
    {
        // Shows the minutes and seconds components, with seconds padded to two digits, so 95
        // seconds gives "1:35".
        return $"{timeSpan.Minutes}:{timeSpan.Seconds:00}";
    }
}
