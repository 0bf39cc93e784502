/*
 * Drives the shared steps of a round setup screen: saving setup state, starting a round, or moving
 * to the next setup view. The constructor subscribes to the scoring service's RoundStarted event,
 * which sets one flag, and ContinueSetup sets another. When the view is deactivated, state is
 * saved in the background unless either flag is set or the subclass turns saving off. Starting a
 * round saves state, starts the player round, reports analytics, resolves the starting view with a
 * cancellable location request, then navigates on the UI thread. Subclasses supply the save step
 * and both gating properties.
 */
using System;
using System.Threading;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public abstract class RoundSetupFlowViewModel : CyleRa.Compete.Base.ViewModels.BaseViewModel
    {
        /// <summary>
        /// Replaced on each starting-view request and cancelled through CancelLocationRequest.
        /// </summary>
        protected CancellationTokenSource locationCancellationToken;

        protected CyleRa.Compete.CoursePlay.ViewManagers.IRoundSetupFlowViewManager FlowViewManager => this.BaseViewManager as CyleRa.Compete.CoursePlay.ViewManagers.IRoundSetupFlowViewManager;

        private bool DidStartRound { get; set; }

        private bool DidContinueSetup { get; set; }

        protected CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundSetupService RoundSetupService { get; }

        protected CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundScoringService RoundScoringService { get; }

        protected virtual bool SaveStateOnDeactivate { get; } = true;

        protected abstract bool CanStartRound { get; }

        protected abstract bool CanContinueSetup { get; }

        public RoundSetupFlowViewModel(CyleRa.Compete.CoursePlay.ViewManagers.IRoundSetupFlowViewManager viewManager, CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundSetupService roundSetupService, CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundScoringService roundScoringService)
            : base(viewManager)
        {
            this.RoundSetupService = roundSetupService != null ? roundSetupService : throw new ArgumentNullException(nameof(roundSetupService));
            this.RoundScoringService = roundScoringService != null ? roundScoringService : throw new ArgumentNullException(nameof(roundScoringService));
            // Removing before adding keeps the handler attached once, since a new delegate for the
            // same instance and method compares equal and removing one that is absent does
            // nothing.
            this.RoundScoringService.RoundStarted -= new EventHandler(this.OnRoundStarted);
            this.RoundScoringService.RoundStarted += new EventHandler(this.OnRoundStarted);
        }

        public override void Dispose()
        {
            base.Dispose();
            this.RoundScoringService.RoundStarted -= new EventHandler(this.OnRoundStarted);
        }

        public override void HandleError(Exception error)
        {
            if (CyleRa.Compete.CoursePlay.Util.ErrorUtil.TryHandleError(error, null))
                return;
            base.HandleError(error);
        }

        public override void ViewActivated()
        {
            base.ViewActivated();
            // Cleared on each activation so that leaving again without continuing saves state once
            // more; DidStartRound is not reset.
            this.DidContinueSetup = false;
        }

        public override void ViewDeactivated()
        {
            base.ViewDeactivated();
            // Skips the save when the subclass disables it, a round has started, or continuing
            // already saved.
            if (!this.SaveStateOnDeactivate || this.DidStartRound || this.DidContinueSetup)
                return;
            // Not awaited, so deactivation does not wait for the save.
            System.Threading.Tasks.Task.Run(new Func<System.Threading.Tasks.Task>(this.SaveRoundSetupState));
        }

        public virtual void StartRound()
        {
            if (!this.CanStartRound)
                return;
            this.ExecuteLoadingTask((Func<System.Threading.Tasks.Task>)(() => this.StartRoundAsync()), true);
        }

        protected virtual async System.Threading.Tasks.Task StartRoundAsync()
        {
            await this.SaveRoundSetupState();
            await this.RoundScoringService.StartPlayerRound(this.RoundSetupService, false);
            CyleRa.Compete.Services.Analytics.Util.AnalyticsFactory.ReportCasualStartRound();
            CyleRa.Compete.Services.AppSettings.Model.RoundStartingView startingView = await this.GetCoursePlayStartingViewAsync();
            // Navigation is posted to the UI thread because code after the awaits may run on
            // another thread.
            this.RunOnUiThread((Action)(() => this.FlowViewManager.ContinueToActiveRoundView(startingView)));
        }

        protected abstract System.Threading.Tasks.Task SaveRoundSetupState();

        public virtual void ContinueSetup()
        {
            if (!this.CanContinueSetup)
                return;
            this.ExecuteLoadingTask((Func<System.Threading.Tasks.Task>)(async () =>
           {
              await this.SaveRoundSetupState();
              // Set after the save completes, so the following deactivation does not save again.
              this.DidContinueSetup = true;
              this.RunOnUiThread((Action)(() => this.FlowViewManager.ContinueToNextSetupView()));
          }), true);
        }

        /// <summary>
        /// Nothing here clears this flag, so once set it stops every later deactivation save for
        /// this instance.
        /// </summary>
        private void OnRoundStarted(object sender, EventArgs e) => this.DidStartRound = true;

        protected virtual async System.Threading.Tasks.Task<CyleRa.Compete.Services.AppSettings.Model.RoundStartingView> GetCoursePlayStartingViewAsync()
        {
            // Any earlier request is cancelled before its source is replaced, so only the latest
            // request stays reachable through the field.
            this.CancelLocationRequest();
            this.locationCancellationToken = new CancellationTokenSource();
            return await CyleRa.Compete.CoursePlay.Util.RoundStartUtil.CoursePlayStartingViewAsync(this.locationCancellationToken, null);
        }

        protected void CancelLocationRequest()
        {
            // Returns when nothing was requested or it is already cancelled, so repeated calls are
            // harmless.
            if (this.locationCancellationToken == null || this.locationCancellationToken.IsCancellationRequested)
                return;
            this.locationCancellationToken.Cancel();
        }
    }
}
