using CyleRa.Compete.Services.Common;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Navigation the services ask of the platform, carried out by the launcher activity that
    /// initializes it.
    /// </summary>
    public class PlatformNavigationService : BasePlatformService
    {
        public override void NavigateToPlayTab()
        {
            (navigationListener as MainActivity)?.NavigateToPlayTab();
        }
    }
}
