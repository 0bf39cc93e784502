/*
 * Event data carrying one message string, fixed at construction because its setter is private.
 */
namespace Cylera.Mobile.Services.AuthenticationService
{
    public class LogOutSuccessEventArgs : System.EventArgs
    {
        public string Message { get; private set; }

        public LogOutSuccessEventArgs(string message)
        {
            this.Message = message;
        }
    }
}
