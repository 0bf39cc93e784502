// Stands in for Microsoft.Maui.ApplicationModel.MainThread: there is no separate UI thread here, so the caller's
// thread counts as the main thread and work runs on it at once.
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public static class MainThread
    {
        public static bool IsMainThread => true;

        public static void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        /// <summary>
        /// Runs the action now; an exception comes back in the returned task, as from the real dispatcher.
        /// </summary>
        public static Task InvokeOnMainThreadAsync(Action action)
        {
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> function)
        {
            try
            {
                return Task.FromResult(function());
            }
            catch (Exception ex)
            {
                return Task.FromException<T>(ex);
            }
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            try
            {
                return funcTask();
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }
    }
}
