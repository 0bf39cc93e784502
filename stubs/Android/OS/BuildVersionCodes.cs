// Stands in for Android.OS.BuildVersionCodes (Mono.Android): Android API levels.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        M = 23,
        N = 24,
        UpsideDownCake = 34,
    }
}
