/*
 * Intro-screen step that asks the intro-screen service for notification permissions on a
 * thread-pool task, and moves to the next screen when the service reports either completion or an
 * error.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Device.Services.DataTypes;
using CyleRa.Compete.Features.IntroScreen.ViewManagers;
using CyleRa.Compete.Services.IntroScreen;

namespace CyleRa.Compete.Features.IntroScreen.ViewModels
{
    public class AppIntroScreenNotificationsViewModel : BaseAppIntroScreenViewModel
    {
        protected IAppIntroScreenService introScreenService;

        public AppIntroScreenNotificationsViewModel(IAppIntroScreenViewManager viewManager,
                                                    IAppIntroScreenService introScreenService)
            : base(viewManager)
        {
            // A null service is rejected at construction, so the null-conditional call below only
            // matters if a subclass later clears this protected field.
            this.introScreenService = introScreenService ?? throw new ArgumentNullException(nameof(introScreenService));
        }

        protected override Task RequestPermissionsAsync()
        {
            // The returned task finishes when the service call returns, not when its callbacks
            // fire; navigation is driven by the callbacks.
            return Task.Run(RequestNotificationsPermissions);
        }

        protected virtual void RequestNotificationsPermissions()
        {
            // Both callbacks navigate forward, so a permission error never blocks the intro flow.
            introScreenService?.RequestNotificationPermissions(
                delegate
                {
                    //notification permissions finished...
                    NavigateToNextScreen();
                },
                delegate (Exception e)
                {
                    //notification permissions error...
                    NavigateToNextScreen();
                });
        }
    }
}
