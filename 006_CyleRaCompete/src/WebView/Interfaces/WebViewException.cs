/*
 * An exception type for the WebView layer; its constructors pass any message and inner exception
 * straight to Exception.
 */
using System;

namespace CyleRa.Compete.WebView.Interfaces
{
    public class WebViewException : Exception
    {
        public WebViewException()
        {
        }

        public WebViewException(string message) : base(message)
        {
        }

        public WebViewException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
