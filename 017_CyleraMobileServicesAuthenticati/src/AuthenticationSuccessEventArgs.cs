namespace Cylera.Mobile.Services.AuthenticationService
{
    /// <summary>
    /// Raised once a user has signed in and the profile is loaded.
    /// </summary>
    public class AuthenticationSuccessEventArgs : System.EventArgs
    {
    }
}
