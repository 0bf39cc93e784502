// Stands in for Android.Views.GravityFlags (Mono.Android): where a view sits in its space.
namespace Android.Views
{
    [System.Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Start = 8388611,
        End = 8388613,
    }
}
