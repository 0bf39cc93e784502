/*
 * Sends a password-reset request for an email address and reports the outcome to a view.
 * RecoverPassword starts RecoverPasswordAsync on the thread pool. The address is checked locally
 * with EmailValidator before the service is called. The busy state, success and error updates are
 * each marshalled through the view manager's RunOnMainThread. All titles and messages come from
 * the PasswordRecoverySettings given to the constructor, which are also passed to the service.
 */
using CyleRa.Mobile.Validation.Data.Validators;
using CyleRa.Mobile.Validation.Data;
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Cylera.Mobile.Services.Authentication.Models;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public class PasswordRecoveryViewModel
    {
        protected readonly IPasswordRecoveryViewManager viewManager;
        protected readonly IAuthenticationService authService;
        protected readonly PasswordRecoverySettings settings;

        public PasswordRecoveryViewModel(IPasswordRecoveryViewManager viewManager, IAuthenticationService authService, PasswordRecoverySettings settings)
        {
            this.viewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
            this.settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        /// <summary>
        /// Returns at once and exposes no task; errors from the service call are caught inside.
        /// </summary>
        public virtual void RecoverPassword(string emailAddress) => Task.Run(() => RecoverPasswordAsync(emailAddress));

        protected virtual async Task RecoverPasswordAsync(string emailAddress)
        {
            IsBusy(true);
            try
            {
                // Any reason other than Valid counts as invalid, and then the service is not
                // called.
                var isEmailValid = IsValid(new EmailValidator().ValidateValue(emailAddress));
                if (isEmailValid)
                {
                    await authService.SendForgotPasswordRequestAsync(emailAddress, settings);
                    OnSuccess(settings.TitleSuccessText, settings.SuccessText);
                }
                else
                {
                    OnError(settings.TitleValidationErrorText, settings.ValidationErrorText);
                }
            }
            catch (Exception ex)
            {
                // The caught exception goes to the view along with the general error texts.
                OnError(settings.TitleErrorText, settings.GeneralErrorText, ex);
            }
            IsBusy(false);
        }

        protected virtual void RunOnMainThread(Action action) => viewManager.RunOnMainThread(action);

        protected virtual void IsBusy(bool isBusy) => RunOnMainThread(() => viewManager.IsBusy(isBusy));

        protected virtual void OnError(string title, string errorMessage, Exception ex = null) => RunOnMainThread(() => viewManager.OnError(title, errorMessage, ex));

        protected virtual void OnSuccess(string title, string message) => RunOnMainThread(() => viewManager.OnSuccess(title, message));

        protected virtual bool IsValid(ValidationReason reason) => reason == ValidationReason.Valid;
    }
}
