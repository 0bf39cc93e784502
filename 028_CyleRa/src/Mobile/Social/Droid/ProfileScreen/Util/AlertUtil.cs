/*
 * Shows one-button alert dialogs on a fragment's context. The error overloads turn a list of
 * messages into one string through ErrorMessageUtil.GetErrorDetails and supply a default title,
 * then pass everything to ShowMessage. ShowMessage builds the dialog and runs the optional action
 * when OK is tapped.
 */
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using System;
using System.Collections.Generic;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Util
{
    public static class AlertUtil
    {
        public static void ShowErrorMessage(this Fragment fragment, IList<string> messages, string? title = null, Action? defaultAction = null)
        {
            ShowErrorMessage(fragment, ErrorMessageUtil.GetErrorDetails(messages), title, defaultAction);
        }

        public static void ShowErrorMessage(this Fragment fragment, string message, string? title = null, Action? defaultAction = null)
        {
            // Only a null title is replaced; an empty title is kept.
            title = title ?? CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.Error;
            ShowMessage(fragment, message, title, defaultAction);
        }

        public static void ShowMessage(this Fragment fragment, string message, string? title = null, Action? defaultAction = null)
        {
            // With no fragment or no context, no dialog is shown and defaultAction never runs.
            if (fragment?.Context == null)
            {
                return;
            }

            var builder = new AlertDialog.Builder(fragment.Context);
            builder
               ?.SetTitle(title)
               ?.SetMessage(message)
               ?.SetPositiveButton(CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.OK, (sender, e) =>
               {
                   // Runs only from the OK button, not when the dialog is dismissed another way.
                   defaultAction?.Invoke();
               })
               ?.Create()
               ?.Show();
        }
    }
}
