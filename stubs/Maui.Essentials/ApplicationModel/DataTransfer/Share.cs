// Stands in for Microsoft.Maui.ApplicationModel.DataTransfer.Share: what the app shares is recorded in the activity
// log (see DeviceSettings), as "share <text> <uri>".
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public static class Share
    {
        /// <summary>
        /// Like the platform sheet, refuses a request with neither text nor link.
        /// </summary>
        public static Task RequestAsync(ShareTextRequest request)
        {
            ArgumentNullException.ThrowIfNull(request);
            if (string.IsNullOrEmpty(request.Text) && string.IsNullOrEmpty(request.Uri))
            {
                throw new ArgumentException("Both the Text and Uri are invalid. Make sure to include at least one of them in the request.", nameof(request));
            }

            DeviceSettings.Record(("share " + request.Text + " " + request.Uri).TrimEnd());
            return Task.CompletedTask;
        }
    }
}
