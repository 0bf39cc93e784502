namespace Cylera.Mobile.Services.AuthenticationService
{
    public class AuthenticationErrorEventArgs : System.EventArgs
    {
        /// <summary>
        /// Text to show the user, e.g. "Invalid login.".
        /// </summary>
        public string ErrorMessage { get; private set; }

        public AuthenticationErrorEventArgs(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
        }
    }
}
