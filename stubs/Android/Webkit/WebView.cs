// Stands in for Android.Webkit.WebView (Mono.Android): shows web content; the stand-in keeps the
// loaded data (decoded) and its settings.
using System;
using System.Text;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>The content last loaded, as text.</summary>
        public string LoadedData { get; private set; }

        public string LoadedMimeType { get; private set; }

        /// <summary>Loads data given inline; "base64" encoding is decoded.</summary>
        public void LoadData(string data, string mimeType, string encoding)
        {
            LoadedMimeType = mimeType;
            LoadedData = encoding == "base64" ? Encoding.UTF8.GetString(Base64.Decode(data, Base64Flags.Default)) : data;
        }

        public override string ToString() => base.ToString() + " [" + LoadedMimeType + "] " + LoadedData;
    }
}
