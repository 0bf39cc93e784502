using CyleRa.Compete.Services.WKWs.Interfaces;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The activity MSAL's interactive sign-in opens over: the one on screen.
    /// </summary>
    public class AzureClientPlatformProvider : IAzureClientPlatformProvider
    {
        public object ParentActivityOrWindow => MainApplication.CurrentActivity;
    }
}
