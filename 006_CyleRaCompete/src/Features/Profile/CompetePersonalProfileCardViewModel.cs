/*
 * Loads the signed-in user's profile card data and hands it to the view, or shows the more-menu
 * option when no user is available. LoadAsync checks authentication, fetches the user and social
 * profiles, then looks up linked-handicap state to choose the handicap label. Load starts it in
 * the background without waiting. Missing authentication or missing profiles are signalled by
 * throwing AuthenticationRequiredException, so all such cases share one catch branch, while other
 * exceptions go to HandleError.
 */
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Providers;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Cylera.Social.Model;
using CyleRa.Social.Services;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.Profile
{
    public class CompetePersonalProfileCardViewModel : BaseViewModel
    {
        private ICompetePersonalProfileCardViewManager ViewManager { get; set; }
        private IAuthenticationService AuthenticationService { get; set; }
        private ISocialProfileService SocialProfileService { get; set; }
        /// <summary>
        /// Set during LoadAsync from whether linked handicaps are enabled, regardless of whether
        /// this golfer is linked; false until a load reaches that step.
        /// </summary>
        public bool ShowHandicap { get; set; }

        public CompetePersonalProfileCardViewModel(ICompetePersonalProfileCardViewManager viewManager, IAuthenticationService authenticationService, ISocialProfileService socialProfileService) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(AuthenticationService));
            SocialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(SocialProfileService));
        }

        public void Initialize()
        {
            //do nothing
        }

        public void Load()
        {
            Task.Run(LoadAsync);
        }

        protected async Task LoadAsync()
        {
            IsBusy(true);

            try
            {
                if(!await AuthenticationService.IsAuthenticated())
                {
                    // Thrown locally so this case ends in the ShowMoreMenuOption branch below.
                    throw new AuthenticationRequiredException(string.Empty);
                }

                var userProfile = await AuthenticationService.GetUserProfileAsync(false);
                // True is passed here and false to GetUserProfileAsync; either profile being null
                // is treated the same as being signed out.
                var socialProfile = await SocialProfileService.GetSocialProfile(true);

                if (userProfile == null || socialProfile == null)
                {
                    throw new AuthenticationRequiredException(string.Empty);
                }

                // Both lookups start before either is awaited, so they run concurrently. Reading
                // Result after WhenAll does not block because both tasks are already complete.
                var accessGolferTask = LinkedHandicapUtil.GetCustomerAccessGolferAsync(null);
                var isLinkedHandicapEnabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled(null);
                await Task.WhenAll(accessGolferTask, isLinkedHandicapEnabledTask);

                var accessGolfer = accessGolferTask.Result;
                var isLinkedHandicapEnabled = isLinkedHandicapEnabledTask.Result;
                // The label is shown only when the feature is enabled, a golfer record exists and
                // its AccessStatus is Linked; any other combination gives an empty string.
                var handicapLabel = isLinkedHandicapEnabled && accessGolfer != null &&
                                    accessGolfer.AccessStatus == AccessStatus.Linked
                    ? "H.I.™"
                    : string.Empty;

                ShowHandicap = await LinkedHandicapUtil.IsLinkedHandicapEnabled(null);

                RunOnUiThread(() => ViewManager.UpdateProfileData(userProfile, socialProfile, handicapLabel));
            }
            catch (AuthenticationRequiredException)
            {
                RunOnUiThread(() => ViewManager.ShowMoreMenuOption());
            }
            catch (Exception e)
            {
                HandleError(e);
            }

            // The busy flag is cleared after both catch branches, so it resets on success, in the
            // sign-in case and after any other error.
            IsBusy(false);
        }
    }
}
