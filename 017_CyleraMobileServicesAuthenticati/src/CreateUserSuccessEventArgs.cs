using Cylera.Mobile.Services.Authentication.Models;

namespace Cylera.Mobile.Services.AuthenticationService
{
    public class CreateUserSuccessEventArgs : System.EventArgs
    {
        /// <summary>
        /// The new account's profile; null when signing in with it failed.
        /// </summary>
        public UserProfile UserProfile { get; private set; }

        public CreateUserSuccessEventArgs(UserProfile userProfile)
        {
            this.UserProfile = userProfile;
        }
    }
}
