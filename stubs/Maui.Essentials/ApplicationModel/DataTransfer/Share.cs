// Stands in for Microsoft.Maui.ApplicationModel.DataTransfer.Share: there is no share sheet here, so what the app
// shares is recorded in the activity log (see DeviceSettings; standard output by default), as "share: <text> <uri>".
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            ArgumentNullException.ThrowIfNull(request);
            DeviceSettings.Record(("share: " + request.Text + " " + request.Uri).TrimEnd());
            return Task.CompletedTask;
        }
    }
}
