/*
 * Event data for a navigation with optional URL and error; each constructor funnels into the
 * two-argument one, passing null for missing values.
 */
using System;

namespace CyleRa.Compete.WebView.Managers
{
    public class NavigationEventArgs : EventArgs
    {
        public string Url { get; }
        public Exception Error { get; }

        /// <summary>
        /// True whenever Error is null, even when Url is also null.
        /// </summary>
        public bool Success => Error == null;

        public NavigationEventArgs() : this(null, null)
        {
        }

        public NavigationEventArgs(string url) : this(url, null)
        {
        }

        public NavigationEventArgs(Exception error) : this(null, error)
        {
        }

        public NavigationEventArgs(string url, Exception error)
        {
            Url = url;
            Error = error;
        }
    }
}
