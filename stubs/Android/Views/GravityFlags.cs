// Stands in for Android.Views.GravityFlags (Mono.Android): where a view sits in its space.
namespace Android.Views
{
    [System.Flags]
    public enum GravityFlags
    {
        End = 8388613,
    }
}
