/*
 * Provides an abstract password recovery fragment whose subclass supplies the view model once in
 * OnCreate; the model is kept when the view is recreated. The continue button sends the trimmed
 * email to RecoverPassword. Results come back through OnSuccess, whose OK closes the activity, and
 * OnError, which only shows the message. RunOnMainThread is the member that posts work to the UI
 * thread, while the dialog methods build their dialogs directly.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.Common.Managers;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewModels;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Google.Android.Material.TextField;
using CyleRa.Mobile.AppTheme.Droid;
using Cylera.Mobile.Services.Common.Droid.Util;
using Cylera.Mobile.Services.Authentication.Droid.Views.Login;
using Android.App;
using Android.Content;
using Cylera.Mobile.Services.Authentication.Droid.Utils;

namespace Cylera.Mobile.Services.Authentication.Droid.Views.PasswordRecovery
{
    public abstract class PasswordRecoveryView : BackgroundImageFragment, IPasswordRecoveryViewManager
    {
        protected PasswordRecoveryViewModel viewModel;

        protected View Blocker { get; set; }
        protected ImageButton CloseButton { get; set; }
        protected Button ContinueButton { get; set; }
        protected EditText EmailAddressField { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The model is built by the subclass once per fragment instance, not once per view.
            viewModel = InitializeViewModel();
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_password_recovery, container, false);
            // The color is stored until OnViewCreated builds the overlay.
            BackgroundColor = DroidColors.BrandPrimary;

            Blocker = view.FindViewById(Resource.Id.blocker);
            CloseButton = view.FindViewById<ImageButton>(Resource.Id.closeBtn);
            ContinueButton = view.FindViewById<Button>(Resource.Id.continueBtn);
            EmailAddressField = view.FindViewById<EditText>(Resource.Id.email_address_ed);

            CloseButton.Click += (sender, e) =>
            {
                Activity.Finish();
            };

            ContinueButton.Click += (sender, e) =>
            {
                // Leading and trailing spaces around the typed address are removed before it is
                // sent.
                viewModel.RecoverPassword(EmailAddressField.Text.Trim());
            };

            return view;
        }

        public virtual void RunOnMainThread(Action action)
            => ActivityUtil.RunActionOnUiThread(Activity, action);

        public virtual void OnError(string title, string errorMessage, Exception ex)
        {
            // No dialog is shown once the fragment has no activity.
            if (Activity == null)
                return;
            new Android.App.AlertDialog.Builder(Activity)
                ?.SetTitle(title)
                ?.SetMessage(errorMessage)
                ?.SetCancelable(false)
                ?.SetPositiveButton("OK", (sender, e) =>
                {

                })
                ?.Show();
        }

        public virtual void OnSuccess(string title, string message)
        {
            if (Context == null)
                return;

            new AlertDialog.Builder(Context)
                ?.SetTitle(title)
                ?.SetMessage(message)
                ?.SetCancelable(false)
                ?.SetPositiveButton("OK", (sender, e) =>
                {
                    // Only the success dialog closes the screen when confirmed; the error dialog's
                    // OK leaves the form open.
                    Activity?.Finish();
                })
                ?.Show();
        }

        public abstract void IsBusy(bool busy);
        protected abstract PasswordRecoveryViewModel InitializeViewModel();
    }
}
