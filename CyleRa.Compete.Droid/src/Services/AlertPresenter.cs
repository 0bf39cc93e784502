using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Shows the core's alerts as Android dialogs over the activity on screen: up to three buttons
    /// (the cancel-style action is the negative one), a list for sheets and longer choices.
    /// </summary>
    public class AlertPresenter : IAlertPresenter
    {
        public Task<AlertAction> PresentAlertAsync(Alert alert)
        {
            var activity = MainApplication.CurrentActivity;
            var picked = new TaskCompletionSource<AlertAction>();
            if (activity == null)
            {
                // Nothing on screen to show it over: as if dismissed.
                picked.SetResult(null);
                return picked.Task;
            }

            activity.RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(activity).SetTitle(alert.Title).SetCancelable(false);
                var actions = alert.Actions;
                if (alert.Style == AlertStyle.Sheet || actions.Count > 3)
                {
                    builder.SetItems(actions.Select(a => a.Title).ToArray(), (s, e) => picked.TrySetResult(actions[e.Which]));
                }
                else
                {
                    builder.SetMessage(alert.Message);
                    var cancel = actions.FirstOrDefault(a => a.Style == AlertActionStyle.Cancel);
                    var others = actions.Where(a => a != cancel).ToList();
                    if (cancel != null)
                    {
                        builder.SetNegativeButton(cancel.Title, Pick(picked, cancel));
                    }

                    if (others.Count > 0)
                    {
                        builder.SetPositiveButton(others[0].Title, Pick(picked, others[0]));
                    }

                    if (others.Count > 1)
                    {
                        builder.SetNeutralButton(others[1].Title, Pick(picked, others[1]));
                    }

                    if (actions.Count == 0)
                    {
                        builder.SetPositiveButton(Android.Resource.String.Ok, (s, e) => picked.TrySetResult(null));
                    }
                }

                builder.Create().Show();
            });
            return picked.Task;
        }

        private static EventHandler<DialogClickEventArgs> Pick(TaskCompletionSource<AlertAction> picked, AlertAction action)
        {
            return (sender, args) => picked.TrySetResult(action);
        }
    }
}
