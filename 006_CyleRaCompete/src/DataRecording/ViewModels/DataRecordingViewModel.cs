/*
 * Drives a motion-recording screen: samples from a device data service are streamed at a fixed
 * rate, time-stamped relative to the recording start and pushed to the view on the UI thread.
 * Initialize sets the update interval on both services. ViewActivated and ViewDeactivated attach
 * and detach the data and double-tap handlers and start or stop movement updates. Recording is
 * started or stopped by ToggleRecording, which a double tap also calls. Once a recording has both
 * a start and a stop time, SaveRecording hands a copy of its samples to the records service.
 */
using System;

using DeviceData = CyleRa.Compete.Device.Data.Models.DeviceData;

using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataProcessing.Detectors;
using CyleRa.Compete.DataRecording.Models;

namespace CyleRa.Compete.DataRecording.ViewModels
{
#pragma warning disable S125 // Sections of code should not be commented out
    public class DataRecordingViewModel : BaseViewModel
    {
        /// <summary>
        /// The sample rate to stream motion data, in hertz, or UpdateInterval 1/20 of a second -> 0.05 
        /// </summary>
        private const int SampleRate = 20; // hz

        /// <summary>
        /// Both stay null until the first start; StartRecording clears the stop time, so a start
        /// followed by a stop is what makes a recording saveable.
        /// </summary>
        private DateTime? recordingStartTime;
        private DateTime? recordingStopTime;

        protected IDataRecordingViewManager ViewManager { get; }

        protected IDeviceDataService DataService { get; }

        protected IDataRecordsService RecordsService { get; }

        protected Device.Services.Interfaces.IDeviceMovementManager MovementManager { get; }

        protected DeviceDoubleTapDetector DoubleTapDetector { get; }

        /// <summary>
        /// Follows the data service's own streaming state, not these timestamps, so the label
        /// matches what ToggleRecording will do next.
        /// </summary>
        public string RecordingActionText => DataService.IsUpdatingData ? "Stop Recording" : "Start Recording";

        /// <summary>
        /// A stop without a prior start leaves the start time null, and a running recording has its
        /// stop time cleared, so both cases keep saving disabled.
        /// </summary>
        public bool SaveRecordingActionEnabled => recordingStartTime.HasValue && recordingStopTime.HasValue;

        public DataRecordingViewModel(
            IDataRecordingViewManager viewManager,
            IDeviceDataService dataService,
            IDataRecordsService recordsService,
            Device.Services.Interfaces.IDeviceMovementManager movementManager,
            DeviceDoubleTapDetector doubleTapDetector)
                : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            DataService = dataService ?? throw new ArgumentNullException(nameof(dataService));
            RecordsService = recordsService ?? throw new ArgumentNullException(nameof(recordsService));
            MovementManager = movementManager ?? throw new ArgumentNullException(nameof(movementManager));
            DoubleTapDetector = doubleTapDetector ?? throw new ArgumentNullException(nameof(doubleTapDetector));
        }

        /// <summary>
        /// StopRecording restarts movement updates, so they are stopped again afterwards to leave
        /// nothing running after disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            StopRecording();
            MovementManager.StopUpdatingMovement();
        }

        public void Initialize()
        {
            // The cast avoids integer division: 1 / 20 would give 0, while 1 / 20.0 gives 0.05
            // seconds.
            var motionUpdateInterval = 1 / (double)SampleRate;

            DataService.UpdateInterval = motionUpdateInterval;

            MovementManager.UpdateInterval = motionUpdateInterval;
        }

        public void ViewActivated()
        {
            // These subscriptions are paired with the removals in ViewDeactivated; an activation
            // without a matching deactivation would run each handler twice per event.
            DataService.DataUpdated += OnDataUpdated;
            DoubleTapDetector.Detected += OnDoubleTapDetected;

            MovementManager.StartUpdatingMovement();
        }

        public void ViewDeactivated()
        {
            DataService.DataUpdated -= OnDataUpdated;
            DoubleTapDetector.Detected -= OnDoubleTapDetected;

            StopRecording();
            RunOnUiThread(ViewManager.UpdateUiControls);

            // Has to come after StopRecording, which would otherwise switch movement updates back
            // on.
            MovementManager.StopUpdatingMovement();
        }

        public void ToggleRecording()
        {
            // The branch depends on the service's state, so a toggle always does the opposite of
            // what is running.
            if (DataService.IsUpdatingData) {
                StopRecording();
            }
            else {
                StartRecording();
            }

            RunOnUiThread(ViewManager.UpdateUiControls);
        }

        public void SaveRecording(string recordingName, SwingTemplate swingTemplate, DeviceType deviceType, DevicePosition devicePosition)
        {
            // A copy of the samples, so the next recording (which clears the live list) leaves this
            // one whole. Saving with no samples, or a null data list, does nothing and gives no callback.
            var data = DataService.Data?.ToList();
            if (data?.Count > 0) {
                // Not awaited; the view hears about the new record later, on the UI thread, from
                // the continuation.
                RecordsService
                    .CreateDataRecord(recordingName, data, swingTemplate, deviceType, devicePosition)
                    .ContinueWith(t => {
                            if (t.IsCompleted)
                                RunOnUiThread(() => ViewManager.OnDataRecordCreated(t.Result));
                        });
            }
        }

        protected void StartRecording()
        {
            RunOnUiThread(ViewManager.OnDataRecordingStarted);

            // The start time is set before streaming begins so the first samples already have a
            // base for their relative timestamps.
            recordingStartTime = DateTime.UtcNow;
            recordingStopTime = null;

            // Clearing first means each recording holds only its own samples.
            DataService.ClearData();
            DataService.StartUpdatingData();
        }

        protected void StopRecording()
        {
            RunOnUiThread(ViewManager.OnDataRecordingStopped);

            DataService.StopUpdatingData();

            // Stamped after streaming stops, so no sample is later than this time.
            recordingStopTime = DateTime.UtcNow;

            // After recording the MovementManager still needs to update and detect double taps
            MovementManager.StartUpdatingMovement();
        }

        private void OnDataUpdated(object sender, DeviceData deviceData)
        {
            // Seconds since the start, e.g. start 10:00:00.0 and sample 10:00:01.5 give 1.5; with
            // no start yet the offset is measured against the current time.
            var relativeTimestamp = (deviceData.Time - (recordingStartTime ?? DateTime.UtcNow)).TotalSeconds;

            RunOnUiThread(() => ViewManager.OnDataUpdated(relativeTimestamp, deviceData));
        }

        private void OnDoubleTapDetected(object sender, EventArgs e)
        {
            // A double tap acts like the record button, and the view is told about the tap
            // afterwards.
            ToggleRecording();

            RunOnUiThread(ViewManager.OnDoubleTapDetected);
        }
    }
#pragma warning restore S125 // Sections of code should not be commented out
}
