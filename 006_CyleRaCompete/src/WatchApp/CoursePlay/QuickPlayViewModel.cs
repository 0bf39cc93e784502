using System;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.WatchApp.Core.Resources;
using CyleRa.Compete.WatchApp.Core.ViewModels;
using CyleRa.Compete.WatchApp.CoursePlay.Util;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.Util;
using CyleRa.Compete.WatchApp.Core.Interfaces;

namespace CyleRa.Compete.WatchApp.CoursePlay
{
    /// <summary>
    /// Quick play view model.
    /// </summary>
    public class QuickPlayViewModel : BaseWatchViewModel
    {
        /// <summary>
        /// A flag to indicate if the view is currently loading.
        /// </summary>
        private bool isLoading;
        
        /// <summary>
        /// View manager.
        /// </summary>    
        protected IQuickPlayViewManager ViewManager => BaseViewManager as IQuickPlayViewManager;

        /// <summary>
        /// Auth service.
        /// </summary>
        protected IWatchAuthService AuthService { get; }

        /// <summary>
        /// Round game service.
        /// </summary>
        protected IWatchRoundService RoundService { get; }

        /// <summary>
        /// User profile.
        /// </summary>
        public WatchUserProfile UserProfile { get; protected set; }

        /// <summary>
        /// Round game.
        /// </summary>
        public WatchRoundGame RoundGame { get; protected set; }

        /// <summary>
        /// Flag to indicate if round is in progress.
        /// </summary>
        public bool IsPlayingRound => RoundGame != null;

        /// <summary>
        /// The user initials.
        /// </summary>
        public string UserInitials => UserProfile?.Initials;

        /// <summary>
        /// The user photo url.
        /// </summary>
        public string UserPhotoUrl => UserProfile?.PhotoUrl;

        /// <summary>
        /// The user handicap text.
        /// </summary>
        public string HandicapText => UserProfile?.Handicap?.ToString() ?? TextResource.ValuePlaceholder;

        /// <summary>
        /// Course name.
        /// </summary>
        public string CourseName => RoundGame?.GolfCourse?.CourseName;

        /// <summary>
        /// The text for the primary action button.
        /// </summary>
        public string PrimaryActionText => IsPlayingRound ? WatchTextResource.ResumeRound : WatchTextResource.QuickPlay;

        /// <summary>
        /// The text for the secondary action button.
        /// </summary>
        public string SecondaryActionText => IsPlayingRound ? WatchTextResource.EndRound : string.Empty;

        /// <summary>
        /// Flag to indicate if the course name is hidden.
        /// </summary>
        public bool CourseNameHidden => string.IsNullOrEmpty(CourseName);

        /// <summary>
        /// Flag to indicate if the secondary action button is hidden.
        /// </summary>
        public bool SecondaryActionHidden => !IsPlayingRound;

        /// <summary>
        /// CoursePlay Data Container
        /// </summary>
        protected ICoursePlayDataContainer CoursePlayData { get; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="QuickPlayViewModel"/> class.
        /// </summary>
        /// <param name="viewManager">View manager.</param>
        /// <param name="authService">Auth service.</param>
        /// <param name="roundService">Round service.</param>
        /// <param name="coursePlayData">Course Play Data Container</param>
        public QuickPlayViewModel(IQuickPlayViewManager viewManager, IWatchAuthService authService, IWatchRoundService roundService, ICoursePlayDataContainer coursePlayData) : base(viewManager)
        {
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            RoundService = roundService ?? throw new ArgumentNullException(nameof(roundService));
            CoursePlayData = coursePlayData ?? throw new ArgumentNullException(nameof(coursePlayData));
        }

        /// <summary>
        /// Indicate the view has been activated.
        /// </summary>
        public override void ViewActivated()
        {
            base.ViewActivated();

            // Each subscription made here is removed in ViewDeactivated, so the view model can be
            // activated again without duplicate handlers.
            AuthService.AccountUpdated += OnAccountUpdated;
            RoundService.RoundGameUpdated += OnRoundGameUpdated;
            ReloadView();
        }

        /// <summary>
        /// Indicate the view has been deactivated.
        /// </summary>
        public override void ViewDeactivated()
        {
            base.ViewDeactivated();

            AuthService.AccountUpdated -= OnAccountUpdated;
            RoundService.RoundGameUpdated -= OnRoundGameUpdated;
        }

        /// <summary>
        /// Indicate the primary action has been selected from the view.
        /// </summary>
        public void PerformPrimaryAction()
        {
            // Resuming only navigates, so the busy flag is raised and lowered around a UI dispatch
            // without waiting for the navigation to finish.
            if (IsPlayingRound)
            {
                IsBusy(true);
                RunOnUiThread(ViewManager.ContinueToActiveRoundView);
                IsBusy(false);
            }
            else
            {
                PromptCasualPlayWarning();
            }
        }

        /// <summary>
        /// Indicate the secondary action has been selected from the view.
        /// </summary>
        public void PerformSecondaryAction()
        {
            if (IsPlayingRound)
            {
                PromptEndActiveRound();
            }
        }

        /// <summary>
        /// Reloads the view.
        /// </summary>
        protected void ReloadView()
        {
            if (isLoading)
            {
                return;
            }
            isLoading = true;

            System.Threading.Tasks.Task.Run(async () =>
            {
                IsBusy(true);

                try
                {
                    if (await AuthService.IsAuthenticated() == true)
                    {
                        // Get the user profile and round game in parallel                    
                        await Task.WhenAll(GetUserProfile(), GetRoundGame());

                        RunOnUiThread(ViewManager.UpdateUi);
                    }
                    else
                    {
                        // Handle onboarding/login
                        RunOnUiThread(ViewManager.OnNotAuthenticated);
                    }
                }
                catch (Exception exception)
                {
                    HandleError(exception);
                }

                IsBusy(false);
                isLoading = false;
            });
        }

        /// <summary>
        /// Gets the user profile.
        /// </summary>
        /// <returns>The user profile.</returns>
        protected async Task GetUserProfile()
        {
            // Get the user profile
            UserProfile = await AuthService.GetUserProfile();
        }

        /// <summary>
        /// Gets the round game.
        /// </summary>
        /// <returns>The round game.</returns>
        protected async Task GetRoundGame()
        {
            // Get the round game
            RoundGame = await RoundService.GetRoundGame();
        }

        /// <summary>
        /// Prompt casual play warning.
        /// </summary>
        protected void PromptCasualPlayWarning()
        {
            var alert = new Alert.Builder()
                .SetTitle(WatchTextResource.CasualPlayWarningTitle)
                .SetMessage(WatchTextResource.CasualPlayWarningMessage)
                .AddAction(TextResource.DialogActionContinue, AlertActionStyle.Default, (AlertAction action) =>
                {                    
                    // Setup data left over from an earlier session is cleared before a new casual
                    // round begins, so the setup view starts empty.
                    CoursePlayData.Clear();
                    RunOnUiThread(ViewManager.ContinueToSetupRoundView);
                })
                .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                .Build();

            PresentAlert(alert);
        }

        /// <summary>
        /// Presents the prompt to end the current round game.
        /// </summary>
        protected void PromptEndActiveRound()
        {
            // The first callback shows the scorecard. The second ends the round without saving it
            // to the backend.
            RoundGameUtil.PromptEndActiveRound(ViewManager, RoundService,
                () =>
                {
                    // Show the round scorecard
                    RunOnUiThread(ViewManager.ShowRoundScorecard);
                },
                () =>
                {
                    // End any active round 
                    EndActiveRound(saveToBackend: false);
                });
        }

        /// <summary>
        /// Ends the active round.
        /// </summary>
        protected void EndActiveRound(bool saveToBackend)
        {
            // This shares the isLoading flag with ReloadView, so ending a round is silently
            // ignored while a reload is in progress, and the reverse.
            if (isLoading)
            {
                return;
            }
            isLoading = true;

            System.Threading.Tasks.Task.Run(async () =>
            {
                IsBusy(true);
                var roundEnded = false;

                try
                {
                    await RoundService.EndRoundGame(saveToBackend);
                    roundEnded = true;
                }
                catch (System.Exception exception)
                {
                    HandleError(exception);
                }

                IsBusy(false);
                // The flag is cleared before ReloadView is called, because otherwise the guard
                // would make that reload return immediately.
                isLoading = false;

                // The view is reloaded only after a successful end. On failure it keeps showing
                // the round as still in progress.
                if (roundEnded)
                {
                    // Update the state of the round
                    ReloadView();
                }
            });
        }

        /// <summary>
        /// Account updated event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        protected void OnAccountUpdated(object sender, System.EventArgs e)
        {
            ReloadView();
        }

        /// <summary>
        /// Round game updated event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        protected void OnRoundGameUpdated(object sender, WatchRoundGame e)
        {
            // This takes the pushed round directly instead of fetching it again, and a null value
            // switches the UI back to quick play.
            RoundGame = e;
            RunOnUiThread(ViewManager.UpdateUi);
        }
    }
}
