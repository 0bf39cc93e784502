// Stands in for Android.Widget.ImageView.ScaleType (Mono.Android): how an image fits its view.
namespace Android.Widget
{
    public enum ScaleType
    {
        FitCenter = 0,
        CenterCrop = 1,
    }
}
