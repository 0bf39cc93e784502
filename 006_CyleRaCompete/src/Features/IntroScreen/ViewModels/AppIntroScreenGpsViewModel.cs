/*
 * Intro-screen step that asks the device location manager for authorization when location is
 * available, then moves to the next screen and clears the busy state whatever the outcome.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.IntroScreen.ViewManagers;

namespace CyleRa.Compete.Features.IntroScreen.ViewModels
{
    public class AppIntroScreenGpsViewModel : BaseAppIntroScreenViewModel
    {
        public AppIntroScreenGpsViewModel(IAppIntroScreenViewManager viewManager)
            : base(viewManager) { }

        protected override async Task RequestPermissionsAsync()
        {
            // Any exception from the lookup or the authorization request is swallowed, and the
            // finally block still advances the flow.
            try
            {
                IsBusy(true);
                var locationManager = Locator.Get<IDeviceLocationManager>();

                if (locationManager.IsAvailable)
                {
                    await locationManager.RequestAuthorization();
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                NavigateToNextScreen();
                IsBusy(false);
            }
        }
    }
}
