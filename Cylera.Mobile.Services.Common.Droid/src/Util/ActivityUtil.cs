using System;
using Android.App;

namespace Cylera.Mobile.Services.Common.Droid.Util
{
    /// <summary>
    /// Runs work on an activity's UI thread only while the activity is alive.
    /// </summary>
    public static class ActivityUtil
    {
        /// <summary>
        /// Runs <paramref name="action"/> on the UI thread of a live activity (not null, finishing or
        /// destroyed); otherwise drops it. An exception from the action goes to
        /// <paramref name="onActionError"/>, or is swallowed when none is given.
        /// </summary>
        public static void RunActionOnUiThread(this Activity activity, Action action, Action<Exception> onActionError = null)
        {
            if (activity == null || activity.IsFinishing || activity.IsDestroyed)
                return;

            activity.RunOnUiThread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    onActionError?.Invoke(ex);
                }
            });
        }
    }
}
