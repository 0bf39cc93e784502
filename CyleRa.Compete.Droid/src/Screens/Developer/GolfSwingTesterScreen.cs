/*
 * Streams device frames into the golf swing detector while the screen is in the foreground, and
 * shows a running count of detected swings with the label of the last matched template. OnResume
 * raises the hardware usage level, subscribes, and starts the detector and then the data stream.
 * OnPause undoes the same steps in reverse order. The count is a field of the fragment, so it
 * survives pause and resume and also a recreated view.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DataProcessing.Detectors;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Services.Managers;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The golf swing tester (no view model): while it shows, the device's frames stream at the course-play
    /// rate into the swing detector, and each detected swing counts with the template it matched.
    /// </summary>
    public class GolfSwingTesterScreen : Fragment
    {
        private GolfSwingDetector detector;
        private IDeviceDataService data;
        private DeviceHardwareCoordinator hardware;
        private View view;
        /// <summary>
        /// Never reset, and it only grows while detection runs.
        /// </summary>
        private int swings;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_golf_swing_tester, container, false);
            detector = Locator.Get<GolfSwingDetector>();
            data = Locator.Get<IDeviceDataService>();
            hardware = Locator.Get<DeviceHardwareCoordinator>();
            // Fills the labels before any new swing: the count so far and an empty last template.
            ShowSwings(null);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            hardware.SetUsageLevel(HardwareUsageType.CoursePlay);
            // Subscribing here and unsubscribing in OnPause keeps exactly one handler attached per
            // resume, so a swing is never counted twice.
            detector.Detected += OnSwingDetected;
            detector.StartMonitoringActivity();
            data.StartUpdatingData();
        }

        public override void OnPause()
        {
            data.StopUpdatingData();
            detector.StopMonitoringActivity();
            detector.Detected -= OnSwingDetected;
            hardware.SetUsageLevel(HardwareUsageType.Default);
            base.OnPause();
        }

        private void OnSwingDetected(object sender, System.EventArgs e)
        {
            swings++;
            // The label is read before posting to the UI, so the row shows the template predicted
            // at detection time. It is null when no template is predicted.
            var template = detector.ContinuousDTW.CurrentPredictedTemplate?.Label;
            this.OnUi(() => ShowSwings(template));
        }

        private void ShowSwings(string template)
        {
            view.FindViewById<TextView>(Resource.Id.dev_swing_count).Text = $"Swings detected: {swings}";
            view.FindViewById<TextView>(Resource.Id.dev_swing_last).Text = template;
        }
    }
}
