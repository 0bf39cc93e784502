// Stands in for Android.Net.Uri.FromFile (Mono.Android): the file: URI of a file.
namespace Android.Net
{
    public abstract partial class Uri
    {
        public static Uri FromFile(Java.IO.File file) => new StringUri(new System.Uri(System.IO.Path.GetFullPath(file.AbsolutePath)).AbsoluteUri);
    }
}
