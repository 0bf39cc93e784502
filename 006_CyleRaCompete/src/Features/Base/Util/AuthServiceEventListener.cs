/*
 * Forwards the authentication service's six events to one handler, folding them into two
 * callbacks. Authentication success, authentication error, log-out and account update all reach
 * OnAuthChangeEventPosted, while user-creation success and failure reach
 * OnAccountCreateEventPosted. The sender and event args are passed through unchanged, so the
 * handler tells the cases apart by the args type. RegisterAuthServiceEvents and
 * UnregisterAuthServiceEvents are meant to be called in pairs on the same service instance.
 */
#region Using Directives

using Cylera.Mobile.Services.AuthenticationService;

using System;

#endregion

namespace CyleRa.Compete.Features.Base.Util
{
    /// <summary>
    /// Class for turning native events into Compete event handler methods.
    /// </summary>
    public class AuthServiceEventListener
    {
        public IAuthServiceEventHandler Handler { get; }

        public AuthServiceEventListener(IAuthServiceEventHandler handler)
        {
            // A null handler is rejected here, so the private forwarders can call Handler without
            // a null check.
            Handler = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        /// <summary>
        /// Each call adds another subscription, so registering twice without unregistering makes
        /// every event reach the handler twice.
        /// </summary>
        public void RegisterAuthServiceEvents(IAuthenticationService authService)
        {
            authService.AuthenticationSuccess += OnAuthServiceAuthenticationSuccess;
            authService.AuthenticationError += OnAuthServiceAuthenticationError;
            authService.LogOutSuccess += OnAuthServiceLogOutSuccess;
            authService.OnAccountUpdatedEvent += OnAuthServiceAccountUpdated;
            authService.UserCreationSuccess += OnAuthServiceUserCreationSuccess;
            authService.UserCreationFail += OnAuthServiceUserCreationFail;
        }

        /// <summary>
        /// Removal only takes effect on the same service instance that was registered, and removing
        /// a handler that was never added does nothing.
        /// </summary>
        public void UnregisterAuthServiceEvents(IAuthenticationService authService)
        {
            authService.AuthenticationSuccess -= OnAuthServiceAuthenticationSuccess;
            authService.AuthenticationError -= OnAuthServiceAuthenticationError;
            authService.LogOutSuccess -= OnAuthServiceLogOutSuccess;
            authService.OnAccountUpdatedEvent -= OnAuthServiceAccountUpdated;
            authService.UserCreationSuccess -= OnAuthServiceUserCreationSuccess;
            authService.UserCreationFail -= OnAuthServiceUserCreationFail;
        }

        private void OnAuthServiceAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e)
        {
            Handler.OnAuthChangeEventPosted(sender, e);
        }

        private void OnAuthServiceAuthenticationError(object sender, AuthenticationErrorEventArgs e)
        {
            Handler.OnAuthChangeEventPosted(sender, e);
        }

        private void OnAuthServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
        {
            Handler.OnAuthChangeEventPosted(sender, e);
        }

        /// <summary>
        /// Account updates carry plain EventArgs, so the handler gets no extra data for this case.
        /// </summary>
        private void OnAuthServiceAccountUpdated(object sender, EventArgs e)
        {
            Handler.OnAuthChangeEventPosted(sender, e);
        }

        private void OnAuthServiceUserCreationSuccess(object sender, CreateUserSuccessEventArgs e)
        {
            Handler.OnAccountCreateEventPosted(sender, e);
        }

        private void OnAuthServiceUserCreationFail(object sender, CreateUserErrorEventArgs e)
        {
            Handler.OnAccountCreateEventPosted(sender, e);
        }
    }
}
