#region Using Directives

using System;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Util;

using Cylera.Mobile.Services.Common.MessageHandler;

#endregion

namespace CyleRa.Compete.Base.ViewModels
{
	/// <summary>
	/// Shared base for view models: loading state, progress indicator, errors, alerts and the
	/// offline prompt.
	/// </summary>
	public abstract class BaseViewModel : IDisposable
    {
        /// <summary>
        /// The base properties
        /// </summary>
        protected IBaseViewManager BaseViewManager { get; set; }
        
        private bool isLoading;

        /// <summary>
        /// When false, the indicator is forced off on every loading change rather than following
        /// IsLoading.
        /// </summary>
        public bool ShowsProgressIndicator { get; set; } = true;

        /// <summary>
        /// Event triggered when loading is complete
        /// </summary>
        public event EventHandler LoadingComplete;

        /// <summary>
        /// Value representing if the viewmodel is busy loading or not
        /// </summary>
        protected internal bool IsLoading
        {
            get => isLoading;
            set
            {
                // Repeated sets with the same value are ignored, so LoadingComplete fires once per
                // true-to-false change.
                if (isLoading == value) return;

                isLoading = value;

                if (ShowsProgressIndicator)
                {
                    HandleProgressIndicatorDisplay();
                }
                else
                {
                    (BaseViewManager as IProgressViewManager)?.InvokeIsBusy(false);
                }

                if (!value)
                {
                    // Raised on whatever thread cleared the flag, often a background thread.
                    LoadingComplete?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public BaseViewModel(IBaseViewManager baseViewManager)
        {
            BaseViewManager = baseViewManager ?? throw new ArgumentNullException(nameof(baseViewManager));

        }

        public virtual void Dispose()
        {
            BaseViewManager = null;
        }

        public virtual void ViewActivated()
        {
        }

        public virtual void ViewDeactivated()
        {
        }

        public virtual void RunOnUiThread(Action action)
        {
            ThreadingUtil.RunOnUiThread(action);
        }

        public virtual void HandleError(Exception error)
        {
            // Loading is cleared before the error is reported, which also raises LoadingComplete. A
            // view model disposed since (its screen left while it loaded) tells the golfer nothing.
            IsLoading = false;
            if (BaseViewManager != null)
            {
                ErrorUtil.HandleError(error);
            }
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
            (BaseViewManager as IProgressViewManager)?.InvokeIsBusy(isLoading);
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
            // With cancelIfBusy, a second call while loading is dropped; the check and set are not
            // atomic, so two calls at once can both run.
            if (cancelIfBusy && IsLoading)
                return false;

            // not waiting for this, it is intentionally going to run asynchronous
            _ = Task.Run(async () =>
            {
                try
                {
                    IsLoading = true;

                    await (taskFunc?.Invoke() ?? Task.CompletedTask);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
                finally
                {
                    // A 70 ms pause before clearing the flag, so very short loads still show the
                    // indicator briefly.
                    await Task.Delay(70);

                    IsLoading = false;
                }
            });

            return true;
        }

        /// <summary>
        /// Returns true when offline and shows an alert whose Try Again button runs messageAction;
        /// returns false when online and shows nothing.
        /// </summary>
        protected virtual bool ShowInternetErrorMessageIfNeeded(INetworkStatusProvider networkStatusProvider, Action messageAction)
        {
            if (!networkStatusProvider.IsInternetConnected())
            {
                var alertBuilder = new Alert.Builder();
                alertBuilder.SetTitle("Connection Unavailable")
                    .SetMessage("Please check your internet connection and try again.")
                    .AddAction("Try Again", AlertActionStyle.Default, (a) =>
                    {
                        messageAction?.Invoke();
                    });
                PresentAlert(alertBuilder.Build());
                return true;
            }

            return false;
        }

        [Obsolete("Use the `IsLoading` property instead.")]
        protected virtual void IsBusy(bool isBusy)
        {
            IsLoading = isBusy;
        }
    }
}
