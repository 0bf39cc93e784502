// Stands in for Android.OS.IBinder (Mono.Android): a handle to a system object; here a window's token.
namespace Android.OS
{
    public interface IBinder
    {
    }
}
