/*
 * Shows the live GPS console and the saved GPS logs, driven by a GpsLogReaderViewModel.
 * OnCreateView subscribes to the shared GpsConsole and keeps the returned token in consoleUpdates,
 * wires the save button, and asks the view model to load the list. OnDestroyView hands the token
 * back and disposes the view model. The view model answers through OnLogItems with the rows and
 * through OnLogOpened with a log's name and contents.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Debugging;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The GPS debug logs (006's GpsLogReaderViewModel), the developer tools' Debug: the GPS console as it
    /// grows, saving it as a log, a row per saved log (tap opens it, its delete button asks first) and the
    /// opened log.
    /// </summary>
    public class GpsLogReaderScreen : Fragment, IGpsLogReaderViewManager
    {
        private GpsLogReaderViewModel viewModel;
        private View view;
        /// <summary>
        /// Token returned by BeginUpdates. StopUpdates needs this same object to end the
        /// subscription.
        /// </summary>
        private object consoleUpdates;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_gps_log_reader, container, false);
            viewModel = new GpsLogReaderViewModel(this, Locator.Get<ILogService>());
            var console = view.FindViewById<TextView>(Resource.Id.dev_gps_console);
            // The callback ignores its argument and copies the whole shared Log into the console
            // on each update.
            consoleUpdates = GpsConsole.Shared.BeginUpdates(this, _ => this.OnUi(() => console.Text = GpsConsole.Shared.Log));
            // LoadView is passed as the completion callback, so the saved list reloads once
            // SaveLog calls it.
            view.FindViewById(Resource.Id.dev_gps_save).Click += (s, e) => GpsConsole.Shared.SaveLog(viewModel.LoadView);
            viewModel.LoadView();
            return view;
        }

        public override void OnDestroyView()
        {
            GpsConsole.Shared.StopUpdates(consoleUpdates);
            viewModel.Dispose();
            base.OnDestroyView();
        }

        public void OnLogItems(IList<LogItem> items) => this.OnUi(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.dev_gps_items);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                // Inflated against the list to get its layout parameters but not attached, because
                // AddView attaches it below.
                var row = LayoutInflater.From(view.Context).Inflate(Resource.Layout.row_gps_log, list, false);
                var name = row.FindViewById<TextView>(Resource.Id.dev_gps_log);
                name.Text = item.Name;
                name.Enabled = item.Enabled;
                name.Click += (s, e) => item.TriggerOnClick();
                var delete = row.FindViewById(Resource.Id.dev_gps_log_delete);
                // A row whose Delete is null hides the button, so its click handler cannot be
                // reached.
                delete.Visibility = item.Delete != null ? ViewStates.Visible : ViewStates.Gone;
                delete.Click += (s, e) => item.Delete();
                list.AddView(row);
            }
        });

        public void OnLogOpened(string filename, string contents) => this.OnUi(() =>
        {
            view.FindViewById<TextView>(Resource.Id.dev_gps_name).Text = filename;
            view.FindViewById<TextView>(Resource.Id.dev_gps_contents).Text = contents;
        });
    }
}
