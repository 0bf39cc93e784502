/*
 * Developer-mode view for device logs. It refreshes rows, copies text, shows messages, a spinner
 * and errors, and reads the advertising id and the tracking flag.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.DeveloperMode
{
    public interface IDeviceLogsViewManager
    {
        void RefreshItems(IList<DeviceLogItemBase> items);
        void CopyToClipboard(string copy);
        void ShowMessage(string message);
        void IsBusy(bool showLoadingSpinner);

        string GetAdvertisingId();
        bool GetAdvertisingTrackingEnabled();
        void OnError(Exception ex);
    }
}
