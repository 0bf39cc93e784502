/*
 * Runs code on the MAUI main thread, at once when already on it and otherwise queued.
 * RunOnUiThread returns without waiting for a queued action, while RunOnUiThreadForResultAsync
 * awaits the function's result.
 */
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Social.ViewModels.Utils
{
    public static class ThreadingUtil
    {
        public static void RunOnUiThread(System.Action action)
		{
			if(MainThread.IsMainThread)
			{
				action?.Invoke();
			}
			else MainThread.InvokeOnMainThreadAsync(() =>
			{
				action?.Invoke();
			});
		}

		public static async System.Threading.Tasks.Task<T> RunOnUiThreadForResultAsync<T>(System.Func<T> function)
		{
			if (MainThread.IsMainThread)
			{
				return function.Invoke();
			}

			return await MainThread.InvokeOnMainThreadAsync<T>(function);
		}

		public static void RunOnUiThread(this object _, System.Action action) => ThreadingUtil.RunOnUiThread(action);
	}
}
