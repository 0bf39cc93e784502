using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace Cylera.Mobile.Services.Common.Droid.Util
{
    /// <summary>
    /// Shows and hides the on-screen keyboard.
    /// </summary>
    public static class ScreenKeyboardUtil
    {
        /// <summary>
        /// Hides the keyboard if it is typing into the activity's window; nothing for a null activity.
        /// </summary>
        public static void HideKeyboard(Activity activity)
        {
            var inputManager = activity?.GetSystemService(Context.InputMethodService) as InputMethodManager;
            inputManager?.HideSoftInputFromWindow(activity.Window.DecorView.WindowToken, HideSoftInputFlags.None);
        }

        /// <summary>
        /// Shows the keyboard typing into <paramref name="view"/>; nothing for a null view.
        /// </summary>
        public static void ShowKeyboard(View view)
        {
            var inputManager = view?.Context?.GetSystemService(Context.InputMethodService) as InputMethodManager;
            inputManager?.ShowSoftInput(view, ShowFlags.Implicit);
        }
    }
}
