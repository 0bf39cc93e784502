// Stands in for Android.Widget.ToastLength (Mono.Android): how long a toast shows.
namespace Android.Widget
{
    public enum ToastLength
    {
        Long = 1,
    }
}
