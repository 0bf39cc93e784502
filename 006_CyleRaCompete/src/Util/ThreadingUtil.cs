using System;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Moves view work onto the UI thread.
    /// </summary>
    public static class ThreadingUtil
    {
        /// <summary>
        /// Runs at once when already on the UI thread; otherwise queues the action and returns
        /// without waiting for it.
        /// </summary>
        public static void RunOnUiThread(Action action)
        {
            if (action == null)
            {
                return;
            }

            if (MainThread.IsMainThread)
            {
                action();
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(action);
            }
        }

        /// <summary>
        /// The same, for callers that name the object the work is for; the object is not used.
        /// </summary>
        public static void RunOnUiThread(object sender, Action action)
        {
            RunOnUiThread(action);
        }
    }
}
