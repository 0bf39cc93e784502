using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;

namespace CyleRa.Compete.Watch.Services
{
    /// <summary>
    /// Shows the core's alerts as dialogs over the watch's screen: the first action as the positive
    /// button, a cancel-style one as the negative button, another as the neutral button. The button runs
    /// the action picked (on the main thread), then the task ends with it.
    /// </summary>
    public class AlertPresenter : IAlertPresenter
    {
        public Task<AlertAction> PresentAlertAsync(Alert alert)
        {
            var activity = WatchActivity.Current;
            var picked = new TaskCompletionSource<AlertAction>();
            if (activity == null)
            {
                // Nothing on screen to show it over: as if dismissed.
                picked.SetResult(null);
                return picked.Task;
            }

            activity.RunOnUiThread(() =>
            {
                var cancel = alert.Actions.FirstOrDefault(a => a.Style == AlertActionStyle.Cancel);
                var others = alert.Actions.Where(a => a != cancel).ToList();
                var builder = new AlertDialog.Builder(activity).SetTitle(alert.Title).SetMessage(alert.Message).SetCancelable(false)
                    .SetPositiveButton(others.FirstOrDefault()?.Title ?? activity.GetString(Android.Resource.String.Ok), Pick(picked, others.FirstOrDefault()));
                if (others.Count > 1)
                {
                    builder.SetNeutralButton(others[1].Title, Pick(picked, others[1]));
                }

                if (cancel != null)
                {
                    builder.SetNegativeButton(cancel.Title, Pick(picked, cancel));
                }

                builder.Show();
            });
            return picked.Task;
        }

        private static EventHandler<DialogClickEventArgs> Pick(TaskCompletionSource<AlertAction> picked, AlertAction action)
        {
            return (sender, args) =>
            {
                action?.Invoke();
                picked.TrySetResult(action);
            };
        }
    }
}
