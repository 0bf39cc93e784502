/*
 * Takes the back press on a profile screen and pops the activity's fragment back stack. When the
 * supplied function reports unsaved changes, it first asks in an alert dialog. The (IntPtr,
 * JniHandleOwnership) constructor leaves both fields null, and then a back press does nothing.
 * Dispose clears both references before the base disposal runs.
 */
using Android.App;
using Android.Runtime;
using AndroidX.Activity;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using System;
using AndroidX.Fragment.App;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers
{
    public class ProfileScreenOnBackPressedCallback : OnBackPressedCallback
    {
        /// <summary>
        /// Set only by the second constructor and cleared by Dispose; when null, nothing is popped.
        /// </summary>
        private FragmentActivity? _fragmentActivity;
        private Func<bool>? _hasUnsavedChangesFunc;

        public ProfileScreenOnBackPressedCallback(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer) { }

        public ProfileScreenOnBackPressedCallback(FragmentActivity fragmentActivity, Func<bool> hasUnsavedChangesFunc, bool enabled)
            : base(enabled)
        {
            _fragmentActivity = fragmentActivity;
            _hasUnsavedChangesFunc = hasUnsavedChangesFunc;
        }

        /// <summary>
        /// While this callback is enabled it takes back presses: the screen closes at once unless
        /// changes are pending, which are confirmed first.
        /// </summary>
        public override void HandleOnBackPressed()
        {
            // Reads the field once, so the null test and the call below use the same delegate.
            var checkUnsavedChangesFunc = _hasUnsavedChangesFunc;
            // No check function, no unsaved changes or no activity: the screen closes.
            if (checkUnsavedChangesFunc == null ||
                (checkUnsavedChangesFunc != null && !checkUnsavedChangesFunc()) ||
                _fragmentActivity == null)
            {
                _fragmentActivity?.SupportFragmentManager.PopBackStack();
                return;
            }

            // The positive button, labelled Cancel, does nothing and keeps the screen open. The
            // negative button, labelled Continue, pops the back stack and leaves the changes
            // unsaved.
            AlertDialog.Builder dialog = new AlertDialog.Builder(_fragmentActivity);
            dialog?
                .SetTitle(CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.YourChangesHaveNotBeenSaved)?
                .SetMessage(CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.ToSaveYourChangesTapCancelBelow)?
                .SetPositiveButton(CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Cancel, (sender, e) => { })?
                .SetNegativeButton(CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Continue, (sender, e) =>
                {
                    _fragmentActivity.SupportFragmentManager.PopBackStack();
                })?
                .Create()?
                .Show();
        }

        /// <summary>
        /// Dropping the activity and the delegate here releases this callback's hold on them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _fragmentActivity = null;
            _hasUnsavedChangesFunc = null;
            base.Dispose(disposing);
        }
    }
}
