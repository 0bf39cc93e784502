/*
 * Shows a non-cancelable upgrade prompt whose update button opens a store link, and reads the
 * app's version name. The builders create the dialog. The launchers show it and then attach click
 * handlers to its buttons, and those handlers call OpenAppInGooglePlay. The update handler never
 * dismisses the dialog. Only the continue button, when present, runs its callback and closes the
 * dialog.
 */
using System;
using Android.Content;
using Android.App;
using Android.Widget;
using Android.Net;
using Android.Content.PM;

namespace Cylera.Mobile.Force.Upgrade.Droid
{
	public static class Util
	{
		public static AlertDialog.Builder BuildAppUpgradeAlert (Context context, string title, string desc, string btnUpdate)
		{
			var dialog = new AlertDialog.Builder (context);
			dialog.SetTitle (title);
			dialog.SetMessage (desc);
			dialog.SetCancelable (false);

			// A null handler still creates the button, so it can be fetched after Show and given
			// its own Click handler.
			dialog.SetPositiveButton(btnUpdate, (EventHandler<DialogClickEventArgs>)null);

			return dialog;
		}

		public static AlertDialog.Builder BuildAppUpgradeAlert (Context context, string title, string desc, string btnUpdate, string btnContinue)
		{
			var dialog = BuildAppUpgradeAlert (context, title, desc, btnUpdate);
			dialog.SetNegativeButton(btnContinue, (EventHandler<DialogClickEventArgs>)null);
			return dialog;
		}

		public static AlertDialog LaunchAppUpgradeAlert (this Context context, string title, string desc, string btnUpdate, string directAppStoreUrl, string appStoreUrl)
		{
			var alert = BuildAppUpgradeAlert(context, title, desc, btnUpdate).Create ();
			alert.Show ();

			// GetButton is called only after Show, since the dialog's buttons exist once it is
			// shown.
			var btn = alert.GetButton ((int)DialogButtonType.Positive);

			btn.Click += (object sender, System.EventArgs args) => {

				context.OpenAppInGooglePlay(directAppStoreUrl, appStoreUrl);
				
			};

			return alert;
		}

		public static AlertDialog LaunchAppUpgradeAlert (this Context context, string title, string desc, string btnUpdate, string directAppStoreUrl, string appStoreUrl, string btnContinue, Action continueAction)
		{
			// Reuses the single-button builder and adds a negative "continue" button.
			var alert = BuildAppUpgradeAlert(context, title, desc, btnUpdate, btnContinue).Create ();
			alert.Show ();

			var btn = alert.GetButton ((int)DialogButtonType.Positive);
			var btnCont = alert.GetButton ((int)DialogButtonType.Negative);

			btn.Click += (object sender, System.EventArgs args) => {

				context.OpenAppInGooglePlay(directAppStoreUrl, appStoreUrl);

			};

			btnCont.Click += (object sender, System.EventArgs args) => {

				if (continueAction != null)
					continueAction();

				// The dialog is dismissed here, after the optional callback runs.
				alert.Dismiss();

			};

			return alert;
		}

		public static void OpenAppInGooglePlay (this Context context, string directAppStoreUrl, string appStoreUrl)
		{
			// Tries directAppStoreUrl first. If starting that activity throws, it falls back to
			// appStoreUrl. If that also throws, the failure is swallowed and nothing opens.
			try
			{
				var uri = Android.Net.Uri.Parse(directAppStoreUrl);
				var intent = new Intent(Intent.ActionView, uri);
				intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.ClearWhenTaskReset | ActivityFlags.MultipleTask);
				context.StartActivity(intent);
			}
			catch (Exception)
			{
				// if there is not Google Play application
				try
				{
					var uri = Android.Net.Uri.Parse(appStoreUrl);
					var intent = new Intent(Intent.ActionView, uri);
					intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.ClearWhenTaskReset | ActivityFlags.MultipleTask);
					context.StartActivity(intent);
				}
				//no browser to open link
				catch (Exception)
				{
				}
			}
		}

		public static string GetAppVersion(this Context context)
		{
			// Returns null instead of throwing when context or its PackageManager is null.
			return context?.PackageManager?.GetPackageInfo(context?.PackageName, 0)?.VersionName;
		}
	}
}
