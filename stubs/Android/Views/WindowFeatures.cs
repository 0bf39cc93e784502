// Stands in for Android.Views.WindowFeatures (Mono.Android): optional parts of a window.
namespace Android.Views
{
    public enum WindowFeatures
    {
        NoTitle = 1,
    }
}
