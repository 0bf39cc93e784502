// Stands in for Android.Net.Uri (Mono.Android), the UI half: a parsed URI.
namespace Android.Net
{
    public abstract partial class Uri
    {
        protected Uri()
        {
        }

        public static Uri Parse(string uriString) => new StringUri(uriString ?? throw new System.NullReferenceException("uriString"));

        public abstract string Scheme { get; }
    }
}
