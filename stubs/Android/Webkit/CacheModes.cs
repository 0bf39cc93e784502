// Stands in for Android.Webkit.CacheModes (Mono.Android): how a web view uses its cache.
namespace Android.Webkit
{
    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
    }
}
