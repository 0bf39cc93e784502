// Stands in for FFImageLoading.Views.ImageViewAsync (Xamarin.FFImageLoading): the library's image
// view; 028's views import its namespace and load into plain image views.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace FFImageLoading.Views
{
    public class ImageViewAsync : ImageView
    {
        public ImageViewAsync(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
