// Stands in for Android.Media.ThumnailExtractOptions (Mono.Android; Xamarin's own spelling).
namespace Android.Media
{
    public enum ThumnailExtractOptions
    {
        RecycleInput = 2,
    }
}
