#region Using Directives

using System;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Util;

#endregion

namespace CyleRa.Compete.Base.ViewModels
{
	/// <summary>
	/// Like BaseViewModel but requires an IProgressViewManager at construction, so the progress
	/// indicator always follows IsLoading.
	/// </summary>
	public class RequiredBaseViewModel
	{
        /// <summary>
        /// The base switchable loading indicator properties
        /// </summary>
        public required IProgressViewManager BaseViewManager { get; set; }

        /// <summary>
        /// Event triggered when loading is complete
        /// </summary>
        public event EventHandler LoadingComplete;

        private bool isLoading;
        /// <summary>
        /// Value representing if the viewmodel is busy loading or not
        /// </summary>
        protected internal bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading == value) return;

                isLoading = value;

                // BaseViewManager is required, so it is set at construction, but assigning null
                // later would throw here.
                BaseViewManager.InvokeIsBusy(isLoading);

                if (!value)
                {
                    LoadingComplete?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public virtual void RunOnUiThread(Action action)
        {
            ThreadingUtil.RunOnUiThread(action);
        }

        public virtual void HandleError(Exception error)
        {
            // Clearing loading first raises LoadingComplete before the error is reported.
            IsLoading = false;
            ErrorUtil.HandleError(error);
        }

        public virtual void PresentAlert(Alert alert)
        {
            RunOnUiThread(() =>
            {
                AlertUtil.PresentAlert(alert);
            });
        }

        private void HandleProgressIndicatorDisplay()
        {
            BaseViewManager?.InvokeIsBusy(isLoading);
        }

        /// <summary>
        /// A helper for executing a long-running background task.
        /// Resets IsLoading to false once complete or failed.
        /// Calls HandleError() on failure.
        /// </summary>
        /// <param name="taskFunc">The task to run that returns a task.Task</param>
        /// <param name="cancelIfBusy">Cancel the task if we're already busy loading</param>
        /// <returns>True if the task ran, false if it was cancelled</returns>
        protected bool ExecuteLoadingTask(Func<Task> taskFunc, bool cancelIfBusy = true)
        {
            // Same rule as BaseViewModel: a call is dropped while loading, with no lock between
            // the check and the set.
            if (cancelIfBusy && IsLoading)
                return false;

            // not waiting for this, it is intentionally going to run asynchronous
            _ = Task.Run(async () =>
            {
                try
                {
                    IsLoading = true;

                    // A null taskFunc runs as an empty task, so loading still toggles on and then
                    // off.
                    await (taskFunc?.Invoke() ?? Task.CompletedTask);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
                finally
                {
                    // The flag stays true for 70 ms after the task ends, so back-to-back calls in
                    // that window are dropped.
                    await Task.Delay(70);

                    IsLoading = false;
                }
            });

            return true;
        }
    }
}
