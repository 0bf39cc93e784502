/*
 * Signs a user in through the authentication service and relays the outcome to a view. The
 * constructor subscribes to the service's success and error events, and Dispose removes the same
 * handlers. SignIn runs the call on a thread-pool task, passing FinalAuthenticationTask, so that
 * property should be set first. Results arrive through the events, and the view callbacks run on
 * whatever thread raises them. Local email and phone checks are also offered without calling the
 * service.
 */
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Validation.Data;
using CyleRa.Mobile.Validation.Data.Validators;
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;

namespace Cylera.Mobile.Services.Authentication.ViewModels.ViewModels
{
    public class LoginViewModel : IDisposable
    {
        private readonly ILoginViewManager viewManager;
        private readonly IAuthenticationService authService;

        public Func<Task> FinalAuthenticationTask { private get; set; }

        public LoginViewModel(ILoginViewManager viewManager, IAuthenticationService authService)
        {
            // authService is checked first, so if both arguments are null the exception names it.
            this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
            this.viewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            // Method-group handlers compare equal to the ones removed in Dispose, so unsubscribing
            // matches them.
            authService.AuthenticationSuccess += OnAuthenticationSuccess;
            authService.AuthenticationError += OnAuthenticationError;
        }

        private void OnAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs a)
        {
            viewManager.OnAuthenticationSuccess();
        }

        private void OnAuthenticationError(object sender, AuthenticationErrorEventArgs a)
        {
            viewManager.OnAuthenticationError(a.ErrorMessage);
        }

        /// <summary>
        /// The result arrives through the service events, not a return value. An exception thrown
        /// here is reported as an authentication error, and the busy state is always cleared.
        /// </summary>
        public void SignIn(string user, string password)
        {
            Task.Run(async () =>
            {
                viewManager.IsBusy(true);
                try
                {
                    await authService.AuthenticateUserAsync(user, password, FinalAuthenticationTask);
                }
                catch (Exception ex)
                {
                    // Only the message text reaches the view; the exception object is not passed.
                    viewManager.OnAuthenticationError(ex.Message);
                }
                finally
                {
                    viewManager.IsBusy(false);
                }
            });
        }

        /// <summary>
        /// A new validator is created for each call.
        /// </summary>
        public bool ValidateEmail(string email)
        {
            return new EmailValidator().VerifyEmail(email);
        }

        public bool ValidatePhonenumber(string phonenumber)
        {
            // Any reason other than Valid gives false.
            return new PhoneNumberValidator().ValidateValue(phonenumber) == ValidationReason.Valid;
        }

        public void Dispose()
        {
            authService.AuthenticationSuccess -= OnAuthenticationSuccess;
            authService.AuthenticationError -= OnAuthenticationError;
        }
    }
}
