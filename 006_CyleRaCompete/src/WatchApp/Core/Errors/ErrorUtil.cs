/*
 * Shows a watch alert for an exception. A message-transmit timeout tells the user to open the
 * phone app; every other error gets a generic unknown-error title with no message. The alert is
 * built and presented on the UI thread.
 */
using System;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Compete.WatchApp.Core.Resources;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;

namespace CyleRa.Compete.WatchApp.Core.Errors
{
    public static class ErrorUtil
    {
        public static void HandleError(Exception error)
        {
            Alert.Builder alertBuilder = new Alert.Builder();

            // Exact type test, so the phone-app prompt is shown for this exception type and its
            // subclasses only.
            if (error is XPCTransmitMessageTimeout)
            {
                alertBuilder.SetTitle(WatchTextResource.ErrorTitleOpenPhoneApp).SetMessage(WatchTextResource.ErrorMessageOpenPhoneApp);
            }
            else
            {
                alertBuilder.SetTitle(TextResource.ErrorMessageUnknown);
            }

            if (alertBuilder != null)
            {
                ThreadingUtil.RunOnUiThread(() =>
                {
                    AlertUtil.PresentAlert(alertBuilder.Build());
                });
            }
        }
    }
}
