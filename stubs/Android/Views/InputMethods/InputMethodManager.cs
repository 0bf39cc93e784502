// Stands in for Android.Views.InputMethods.InputMethodManager (Mono.Android): the on-screen
// keyboard; the stand-in keeps the view it is shown for.
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal static InputMethodManager Instance { get; } = new InputMethodManager();

        InputMethodManager()
        {
        }

        /// <summary>The view the keyboard types into; null while the keyboard is hidden.</summary>
        public View ServedView { get; private set; }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            ServedView = view;
            return true;
        }

        /// <summary>Hides the keyboard when it types into a view of the window the token names.</summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            if (ServedView == null || windowToken == null || ServedView.WindowToken != windowToken)
                return false;
            ServedView = null;
            return true;
        }
    }
}
