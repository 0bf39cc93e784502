using System;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Errors
{
    /// <summary>
    /// The app-wide handling of an error: it is reported, then shown to the user.
    /// </summary>
    public static class ErrorUtil
    {
        /// <summary>
        /// Round, competition and scorecard errors get their own alert; any other error shows its
        /// message, or the generic one when it has none. <paramref name="extraMessage"/> goes into
        /// the report only.
        /// </summary>
        public static void HandleError(Exception error, string extraMessage = "")
        {
            ReportingUtil.ReportException(error, extraMessage);

            ThreadingUtil.RunOnUiThread(() =>
            {
                if (CoursePlay.Util.ErrorUtil.TryHandleError(error))
                {
                    return;
                }

                var message = string.IsNullOrWhiteSpace(error?.Message) ? TextResource.ErrorMessageUnknown : error.Message;
                AlertUtil.PresentAlert(new Alert.Builder()
                    .SetTitle(TextResource.Error)
                    .SetMessage(message)
                    .AddAction(TextResource.DialogActionOK)
                    .Build());
            });
        }
    }
}
