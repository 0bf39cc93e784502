/*
 * Shared base for social fragments. It runs actions on the UI thread, refreshes RecyclerView
 * adapters, swaps child fragments and shows action dialogs through the activity's fragment
 * manager. The error helpers turn an exception into a message and pass it to
 * ShowErrorAcknowledgeDialog, which in turn calls ShowActionDialog with a close button. The two
 * dialog hooks are empty, so subclasses override only the ones they need.
 */
using System;
using CyleRa.Social.ViewModels.Utils;
using AndroidX.Fragment.App;
using CyleRa.Mobile.AppStyle.Droid;
using Cylera.Mobile.Services.Common;
using Cylera.Mobile.Services.Common.Droid.Util;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.RecyclerView.Widget;
using CyleRa.Social.ViewModels.Friends;

namespace CyleRa.Mobile.Social.Droid
{
    public class BaseSocialModuleFragment : AndroidX.Fragment.App.Fragment, IDialogActionListener
    {
        /// <summary>
        /// Tag that ShowActionDialog uses when no tag is passed. It also drives the duplicate
        /// check, so a subclass that sets another tag can show its dialog alongside one that uses
        /// this tag.
        /// </summary>
        protected string ActionDialogTag { get; set; } = "ActionDialogTag";

        public virtual void InvokeActionOnMainThread(Action action)
        {
            // Activity is null once the fragment is detached; the action is then dropped, not
            // queued for later.
            var activity = Activity;
            if (activity is null)
            {
                return;
            }

            Cylera.Mobile.Services.Common.Droid.Util.ActivityUtil.RunActionOnUiThread(activity, action, null);
        }

        protected void RefreshViewAdapterSafely(RecyclerView recyclerView)
        {
            // Post puts the refresh on the view's message queue, so it runs on the UI thread after
            // the current pass instead of during a layout or scroll. A missing adapter is skipped.
            recyclerView.Post(() =>
            {
                recyclerView.GetAdapter()?.NotifyDataSetChanged();
            });
        }

        protected void ShowFragment(int containerId, AndroidX.Fragment.App.Fragment fragment)
        {
            // Uses the child manager, so the new fragment lives inside this fragment's container.
            // AddToBackStack lets Back undo the replace.
            ChildFragmentManager.BeginTransaction()
                .Replace(containerId, fragment)
                .AddToBackStack(null)
                .Commit();
        }

        protected virtual void ShowAcknowledgeDialog(string s)
        {
            var positiveButtonText = CommonText.AcknowledgeDialogAction;
            this.ShowActionDialog("", s, positiveButtonText, 0, "");
        }

        protected virtual void ShowErrorAcknowledgeDialog(string s, int dialogCode = 0)
        {
            var actionText = CommonText.ErrorActionClose;
            this.ShowActionDialog("", s, actionText, dialogCode, "");
        }

        protected virtual void ShowActionDialog(string title, string message,
            string positiveAction, int dialogCode, string negativeAction = "",
            string tag = "", bool isModal = false)
        {
            // An empty or null tag falls back to ActionDialogTag, so plain calls share one tag.
            if (string.IsNullOrEmpty(tag))
            {
                tag = ActionDialogTag;
            }

            // Nothing is shown while detached. A fragment already holding the tag blocks a second
            // one, so repeated errors produce a single dialog per tag.
            if (this.Activity != null && this.Activity.SupportFragmentManager.FindFragmentByTag(tag) == null)
            {
                var fragment = ActionDialogFragment.NewInstance(title, message, dialogCode, positiveAction,
                    negativeAction, isModal, null);
                var ft = this.Activity.SupportFragmentManager.BeginTransaction();
                ft.Add(fragment, tag);
                // Allowing state loss lets the dialog be added even after the activity has saved
                // its state, where a plain Commit throws. A dialog added then may be lost on
                // restore.
                ft.CommitAllowingStateLoss();
            }
        }

        protected virtual void ShowErrorDialog(Exception e)
        {
            // Only NoInternetException gets its own message. Every other exception shows the
            // generic text with dialog code 0.
            if (e is Cylera.Mobile.Services.Common.MessageHandler.NoInternetException)
            {
                this.ShowErrorAcknowledgeDialog(CyleRa.Social.ViewModels.Utils.CommonText.ErrorNoInternet);
            }
            else
            {
                this.ShowErrorAcknowledgeDialog(CyleRa.Social.ViewModels.Utils.CommonText.ErrorUnknown);
            }
        }

        protected virtual void HideKeyboard()
        {
            ScreenKeyboardUtil.HideKeyboard(this.Activity);
        }

        protected virtual void ShowKeyboard(View view)
        {
            ScreenKeyboardUtil.ShowKeyboard(view);
        }

        /// <summary>
        /// Empty IDialogActionListener hooks. Override them to react to the button pressed, or to a
        /// cancel, for a given dialog code.
        /// </summary>
        public virtual void OnDialogAction(int errorCode, DialogButtonType buttonType)
        {
        }

        public virtual void OnDialogCancel(int dialogCode)
        {
        }
    }
}
