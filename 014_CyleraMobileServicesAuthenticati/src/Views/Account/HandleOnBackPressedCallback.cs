/*
 * Intercepts back presses for an activity: while the predicate returns true the press is
 * swallowed; otherwise the callback disables itself and re-dispatches the press to the remaining
 * handlers.
 */
using System;
using AndroidX.Activity;
using AndroidX.AppCompat.App;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.Account
{
    public class HandleOnBackPressedCallback : OnBackPressedCallback
    {
        readonly AppCompatActivity _activity;
        readonly Func<bool> _shouldOverrideBackPress;

        public HandleOnBackPressedCallback(AppCompatActivity activity, Func<bool> shouldOverrideBackPress) : base(true)
        {
            _activity = activity ?? throw new ArgumentNullException(nameof(activity));
            _shouldOverrideBackPress = shouldOverrideBackPress ?? throw new ArgumentNullException(nameof(shouldOverrideBackPress));
        }

        public override void HandleOnBackPressed()
        {
            var shouldHandleBackPress = _shouldOverrideBackPress?.Invoke() ?? false;

            if (!shouldHandleBackPress)
            {
                // Disabling before re-dispatching keeps the dispatcher from calling this callback
                // again recursively; nothing here re-enables it.
                Enabled = false;
                _activity.OnBackPressedDispatcher.OnBackPressed();
            }
        }
    }
}
