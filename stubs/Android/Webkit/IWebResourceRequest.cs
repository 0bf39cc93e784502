// Stands in for Android.Webkit.IWebResourceRequest (Mono.Android): the request a web view asks its
// client about.
using Android.Runtime;
using Java.Interop;

namespace Android.Webkit
{
    [Register("android/webkit/WebResourceRequest", "", "Android.Webkit.IWebResourceRequestInvoker")]
    public interface IWebResourceRequest : IJavaObject, IJavaPeerable
    {
        Android.Net.Uri Url { get; }
    }
}
