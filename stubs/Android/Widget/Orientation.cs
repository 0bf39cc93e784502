// Stands in for Android.Widget.Orientation (Mono.Android): a linear layout's direction.
namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
