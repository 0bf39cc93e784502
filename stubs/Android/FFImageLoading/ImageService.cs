// Stands in for FFImageLoading.ImageService (Xamarin.FFImageLoading): loads remote or local images into image views.
using FFImageLoading.Work;

namespace FFImageLoading
{
    public class ImageService
    {
        ImageService()
        {
        }

        public static ImageService Instance { get; } = new ImageService();

        /// <summary>A load of the image at a URL or file path, started by Into.</summary>
        public TaskParameter LoadUrl(string url) => new TaskParameter(url);

        /// <summary>Drops the load in flight into the view, if any.</summary>
        public void CancelWorkForView(Android.Widget.ImageView view) => TaskParameter.Cancel(view);
    }
}
