using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Shows the core's alerts as Android dialogs over the activity on screen: one or two actions
    /// as the dialog's buttons (a cancel-style one is the negative button), a sheet or more actions
    /// as a list of buttons (ids 1, 2, ... in order). The button runs the action picked (on the main thread, as
    /// Android's button handlers run), then the task ends with it.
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
                var builder = new AlertDialog.Builder(activity).SetTitle(alert.Title).SetMessage(alert.Message).SetCancelable(false);
                var actions = alert.Actions;
                AlertDialog dialog;
                if (alert.Style == AlertStyle.Sheet || actions.Count > 2)
                {
                    var list = new LinearLayout(activity) { Orientation = Orientation.Vertical };
                    builder.SetView(list);
                    dialog = builder.Create();
                    for (var i = 0; i < actions.Count; i++)
                    {
                        var action = actions[i];
                        var button = new Button(activity) { Id = i + 1, Text = action.Title };
                        button.Click += (sender, args) =>
                        {
                            dialog.Dismiss();
                            action.Invoke();
                            picked.TrySetResult(action);
                        };
                        list.AddView(button);
                    }
                }
                else
                {
                    var cancel = actions.FirstOrDefault(a => a.Style == AlertActionStyle.Cancel) ?? actions.Skip(1).FirstOrDefault();
                    var main = actions.FirstOrDefault(a => a != cancel);
                    if (main != null || cancel == null)
                    {
                        builder.SetPositiveButton(main?.Title ?? activity.GetString(Android.Resource.String.Ok), Pick(picked, main));
                    }

                    if (cancel != null)
                    {
                        builder.SetNegativeButton(cancel.Title, Pick(picked, cancel));
                    }

                    dialog = builder.Create();
                }

                dialog.Show();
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
