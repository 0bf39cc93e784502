/*
 * Records the device's motion frames. The toggle button and the double-tap detector start and stop
 * a recording through the view model, which reports each frame, each double tap and each saved
 * record back here. Each frame raises a running count and replaces the latest frame's text. Saving
 * passes the typed name with the swing template and device position picked in the two spinners. A
 * new view model is made with each view, activated on resume and deactivated on pause, and the
 * detector is disposed when the view goes.
 */
using System.Globalization;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DataProcessing.Detectors;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.DataRecording.ViewModels;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Data.Util;
using CyleRa.Compete.Device.Services.Interfaces;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The data recording (006's DataRecordingViewModel): the button or a double tap starts and stops a
    /// recording of the device's frames, the latest frame and the double taps show live, and a stopped
    /// recording is saved with a name, swing template and device position. Saved recordings opens the list.
    /// </summary>
    public class DataRecordingScreen : Fragment, IDataRecordingViewManager
    {
        /// <summary>
        /// The screen name passed to MainActivity to open the list of saved recordings.
        /// </summary>
        public const string SavedDataRecordsScreen = "saved_data_records";

        private DataRecordingViewModel viewModel;
        /// <summary>
        /// Taken from the locator and handed to the view model; disposed with the view.
        /// </summary>
        private DeviceDoubleTapDetector doubleTaps;
        private View view;
        /// <summary>
        /// Frames shown since the last recording started.
        /// </summary>
        private int samples;
        /// <summary>
        /// Counts double taps for the screen's life; starting a recording does not reset it.
        /// </summary>
        private int taps;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_data_recording, container, false);
            doubleTaps = Locator.Get<DeviceDoubleTapDetector>();
            viewModel = new DataRecordingViewModel(this, Locator.Get<IDeviceDataService>(), Locator.Get<IDataRecordsService>(), Locator.Get<IDeviceMovementManager>(), doubleTaps);
            var template = view.FindViewById<Spinner>(Resource.Id.dev_rec_template);
            // Each spinner lists display strings in the same order as its source list, so the
            // selected position indexes straight back into SwingTemplateList or
            // DevicePositionList.
            template.Adapter = new ArrayAdapter<string>(view.Context, Android.Resource.Layout.SimpleSpinnerItem, ResourceUtil.SwingTemplateList.Select(ResourceUtil.GetSwingTemplateString).ToList());
            var position = view.FindViewById<Spinner>(Resource.Id.dev_rec_position);
            position.Adapter = new ArrayAdapter<string>(view.Context, Android.Resource.Layout.SimpleSpinnerItem, ResourceUtil.DevicePositionList.Select(ResourceUtil.GetDevicePositionString).ToList());
            view.FindViewById(Resource.Id.dev_rec_toggle).Click += (s, e) => viewModel.ToggleRecording();
            view.FindViewById(Resource.Id.dev_rec_save).Click += (s, e) => viewModel.SaveRecording(view.FindViewById<EditText>(Resource.Id.dev_rec_name).Text,
                ResourceUtil.SwingTemplateList[template.SelectedItemPosition], DeviceType.Phone, ResourceUtil.DevicePositionList[position.SelectedItemPosition]);
            view.FindViewById(Resource.Id.dev_rec_records).Click += (s, e) => MainActivity.Current?.OpenScreen(SavedDataRecordsScreen, null);
            viewModel.Initialize();
            UpdateUiControls();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            viewModel.ViewActivated();
        }

        /// <summary>
        /// Deactivating ends the recording and the motion updates.
        /// </summary>
        public override void OnPause()
        {
            viewModel.ViewDeactivated();
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            // Pairs with the Locator.Get in OnCreateView, so each view disposes the detector it
            // was given.
            doubleTaps.Dispose();
            base.OnDestroyView();
        }

        public void UpdateUiControls()
        {
            this.OnUi(() =>
            {
                view.FindViewById<TextView>(Resource.Id.dev_rec_toggle).Text = viewModel.RecordingActionText;
                view.FindViewById(Resource.Id.dev_rec_save).Enabled = viewModel.SaveRecordingActionEnabled;
            });
        }

        public void OnDataRecordingStarted()
        {
            // Starting a recording resets the count; stopping leaves the last count on show.
            samples = 0;
        }

        public void OnDataRecordingStopped()
        {
        }

        public void OnDataUpdated(double timestamp, DeviceData deviceData)
        {
            samples++;
            // Built on the calling thread with the invariant culture, so decimals always use a
            // dot. For example, the third frame at 1.5 s begins "3 samples, 1.50 s". Only the
            // finished text goes into the UI callback.
            var text = string.Format(CultureInfo.InvariantCulture, "{0} samples, {1:0.00} s: position {2:0.0000}, {3:0.0000}; acceleration {4:0.00}, {5:0.00}, {6:0.00} g; rotation {7:0.00}, {8:0.00}, {9:0.00} rad/s",
                samples, timestamp, deviceData.Latitude, deviceData.Longitude, deviceData.AccelerationX, deviceData.AccelerationY, deviceData.AccelerationZ, deviceData.RotationX, deviceData.RotationY, deviceData.RotationZ);
            this.OnUi(() => view.FindViewById<TextView>(Resource.Id.dev_rec_sample).Text = text);
        }

        public void OnDataRecordCreated(DataRecord dataRecord)
        {
            // The sample count shown is the size of the record's Data list.
            this.OnUi(() => view.FindViewById<TextView>(Resource.Id.dev_rec_saved).Text = $"Saved \"{dataRecord.Name}\" ({dataRecord.Data.Count} samples)");
        }

        public void OnDoubleTapDetected()
        {
            taps++;
            this.OnUi(() => view.FindViewById<TextView>(Resource.Id.dev_rec_double_taps).Text = $"Double taps: {taps}");
        }
    }
}
