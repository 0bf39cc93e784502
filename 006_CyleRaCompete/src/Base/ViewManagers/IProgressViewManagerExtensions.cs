using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Base.ViewManagers
{
    /// <summary>
    /// Static class that contains the extensions methods for IProgressViewManager
    /// </summary>
    public static class IProgressViewManagerExtensions
    {
        /// <summary>
        /// Invoke IsBusy on Ui Thread
        /// </summary>
        public static void InvokeIsBusy(this IProgressViewManager viewManager, bool isBusy)
        {
            // IsBusy changes the view, so it is marshalled to the UI thread; the call is then safe
            // from background tasks.
            ThreadingUtil.RunOnUiThread(viewManager, () => viewManager.IsBusy(isBusy));
        }
    }
}
