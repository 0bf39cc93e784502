// Stands in for Android.Content.ContentResolver (Mono.Android): opens content by URI (the stand-in
// reads file URIs and plain paths from disk).
using System.IO;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ContentResolver", DoNotGenerateAcw = true)]
    public class ContentResolver : Java.Lang.Object
    {
        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            var text = uri.ToString();
            var path = text.StartsWith("file://") ? new System.Uri(text).LocalPath : text;
            return File.OpenRead(path);
        }
    }
}
