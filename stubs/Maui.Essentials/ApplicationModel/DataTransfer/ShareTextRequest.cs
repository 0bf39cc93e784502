// Stands in for Microsoft.Maui.ApplicationModel.DataTransfer.ShareTextRequest: text (and a link) to share.
namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public class ShareTextRequest
    {
        public string Text { get; set; }

        public string Uri { get; set; }
    }
}
