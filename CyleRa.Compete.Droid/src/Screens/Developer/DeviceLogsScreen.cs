/*
 * Shows the developer log values as tappable text rows with a message line, and answers the view
 * model's requests for the clipboard and the advertising id. OnCreateView inflates the layout and
 * stores it in view, then starts a DeviceLogsViewModel with this screen as its manager. Every
 * later callback looks up its widgets in that stored view, and the display updates go through
 * OnUi.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.DeveloperMode;
using CyleRa.Compete.Services.MarketingCloud;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The device logs (006's DeviceLogsViewModel): a row per value ("title: details"), whose tap copies the
    /// value to the clipboard, and the last message. The advertising id is the platform's (none here).
    /// </summary>
    public class DeviceLogsScreen : Fragment, IDeviceLogsViewManager
    {
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_device_logs, container, false);
            // view is assigned before this call because Initialize may call back into RefreshItems
            // or ShowMessage, and both read that field.
            new DeviceLogsViewModel(this).Initialize();
            return view;
        }

        public void RefreshItems(IList<DeviceLogItemBase> items) => this.OnUi(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.dev_logs_items);
            // Each refresh rebuilds the list from scratch, so repeated calls replace the rows
            // instead of adding to them.
            list.RemoveAllViews();
            foreach (var item in items)
            {
                // A disabled TextView does not deliver clicks, so rows without an action ignore
                // taps. Every row shares the one dev_log_row id.
                var row = new TextView(view.Context) { Id = Resource.Id.dev_log_row, Text = item.Title + ": " + item.Details, Enabled = item.HasAction };
                row.Click += (s, e) => item.OnClick();
                list.AddView(row);
            }
        });

        /// <summary>
        /// Puts the value on the primary clip and uses the value itself as the clip's label. Unlike
        /// the other callbacks, it does not go through OnUi.
        /// </summary>
        public void CopyToClipboard(string copy)
        {
            ((ClipboardManager)view.Context.GetSystemService(Context.ClipboardService)).PrimaryClip = ClipData.NewPlainText(copy, copy);
        }

        public void ShowMessage(string message) => this.OnUi(() => view.FindViewById<TextView>(Resource.Id.dev_logs_message).Text = message);

        public void IsBusy(bool showLoadingSpinner) => this.OnUi(() => view.FindViewById(Resource.Id.dev_logs_busy).Visibility = showLoadingSpinner ? ViewStates.Visible : ViewStates.Gone);

        /// <summary>
        /// Waits on the async lookup through Result, so the calling thread is held until the lookup
        /// completes.
        /// </summary>
        public string GetAdvertisingId() => Locator.Get<ISFMCDataUpdater>().GetIDFAAsync().Result;

        /// <summary>
        /// Tracking counts as enabled whenever the id differs from the NoAdvertisingId marker.
        /// </summary>
        public bool GetAdvertisingTrackingEnabled() => GetAdvertisingId() != Droid.Services.SFMCDataUpdater.NoAdvertisingId;

        public void OnError(Exception ex)
        {
            ShowMessage(ex.Message);
        }
    }
}
