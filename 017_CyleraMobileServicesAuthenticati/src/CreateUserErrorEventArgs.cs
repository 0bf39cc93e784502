using System;

namespace Cylera.Mobile.Services.AuthenticationService
{
    public class CreateUserErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Why the account was not created (an ApiException carries the server's fault).
        /// </summary>
        public Exception Exception { get; private set; }

        public CreateUserErrorEventArgs(Exception exception)
        {
            this.Exception = exception;
        }
    }
}
