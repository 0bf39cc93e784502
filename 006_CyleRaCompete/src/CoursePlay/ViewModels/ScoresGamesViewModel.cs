using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V1.Models.Feature;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using Cylera.Mobile.Services.AuthenticationService;
using System.Linq;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    /// <summary>
    /// View Model for the For Games listing screen.
    /// </summary>
    public class ScoresGamesViewModel : BaseScoresGamesViewModel
    {
        /// <summary>
        /// The Rounds Service for this Request.
        /// </summary>
        protected IPlayerRoundsService RoundsService { get; }

        /// <summary>
        /// The Outings Service for the current Request.
        /// </summary>
        protected IGolfOutingsService OutingsService { get; }

        /// <summary>
        /// The OufgolfOuting associated with this request.
        /// </summary>
        protected int OutingID { get; set; }

        /// <summary>
        /// The GolfOutingRound associated with this request.
        /// </summary>
        protected int OutingRoundID { get; set; }

        /// <summary>
        /// The playerRoundID associated with this request.
        /// </summary>
        protected int PlayerRoundID { get; set; }

        /// <summary>
        /// The GolfOutingRound obtained from this request.
        /// </summary>
        public GolfOutingRoundDetail OutingRoundDetail { get; set; }

        /// <summary>
        /// Initialize a new scores/games view model.
        /// </summary>
        /// <param name="viewManager">The associated view manager.</param>
        /// <param name="outingID">The outing ID.</param>
        /// <param name="outingRoundID">The outing round ID.</param>
        /// <param name="playerRoundID">The player round ID.</param>
        public ScoresGamesViewModel(IScoresGamesViewManager viewManager, int outingID, int outingRoundID, int playerRoundID)
            : base(viewManager)
        {
            // Services come from the locator, not the constructor, so a missing registration
            // surfaces as a null OutingsService rather than a construction failure.
            RoundsService = Bootstrapping.Locator.Get<IPlayerRoundsService>();
            OutingsService = Bootstrapping.Locator.Get<IGolfOutingsService>();

            OutingRoundID = outingRoundID;
            OutingID = outingID;
            PlayerRoundID = playerRoundID;
        }

        /// <summary>
        /// When the view notifies the view model it has become active.
        /// </summary>
        public override void ViewActivated()
        {
            // Without the outings service no round can be loaded, so the view is sent back to the
            // play tab instead of running the base activation that fetches data.
            if (this.OutingsService == null)
            {
                RunOnUiThread(() => { ViewManager.ResetNavigationToPlayTab(); });
                return;
            }

            base.ViewActivated();
        }

        /// <summary>
        /// Requests the number of games associated with the current round.
        /// </summary>
        protected override async Task<int> GetSideGamesCountAsync()
        {
            // Only loads when nothing is held yet; the cache path is requested, but
            // GetOutingRoundAsync still fetches from the service whenever OutingRoundDetail is
            // null.
            if (OutingRoundDetail == null)
            {
                await GetRoundDataAsync(true).ConfigureAwait(false);
            }

            // Zero when the round could not be loaded, so a failed fetch shows no side games
            // instead of throwing.
            return OutingRoundDetail?.NumberOfSideGames ?? 0;
        }

        /// <summary>
        /// Grabs the current round of data for display on game results.
        /// </summary>
        protected override async Task GetRoundDataAsync(bool updateFromCache = false)
        {
            // The round must be loaded before the provider is built, because the factory is given
            // OutingRoundDetail as it stands after this call.
            await GetOutingRoundAsync(updateFromCache: updateFromCache).ConfigureAwait(false);

            var customerProfileService = Bootstrapping.Locator.Get<IAuthenticationService>();
            var customerProfile = await customerProfileService.GetUserProfileAsync().ConfigureAwait(false);
            // A missing profile or an unparsable guid falls back to Guid.Empty, so the provider is
            // always created, just without a matching user.
            var customerGuid = Guid.TryParse(customerProfile?.Guid ?? string.Empty, out var parsedGuid) ? parsedGuid : Guid.Empty;
            ViewManager.ScoresGamesProvider = CyleRa.Compete.Services.CoursePlay.Providers.ScoresGamesProviderFactory.Create(OutingRoundDetail, customerGuid);
        }


        /// <summary>
        /// Requests the round data from the service.
        /// </summary>
        /// <param name="forceFetch">Whether to override the local round copy.</param>
        /// <returns>The async task to fetch data.</returns>
        protected async Task GetOutingRoundAsync(bool forceFetch = false, bool updateFromCache = false)
        {
            // A null detail or forceFetch always goes to the outings service, and updateFromCache
            // is ignored on this path.
            if (OutingRoundDetail == null || forceFetch)
            {
                OutingRoundDetail = await OutingsService.GetGolfOutingRound(OutingID, OutingRoundID).ConfigureAwait(false);
                return;
            }
            // Only reached when a detail is already held; the cached round game then replaces it,
            // otherwise the outings service is asked again.
            if (updateFromCache)
            {
                var roundService = Bootstrapping.Locator.Get<IRoundScoringService>();
                OutingRoundDetail = (await roundService.GetRoundGame(false).ConfigureAwait(false)).GolfOutingRound;
            }
            else
            {
                OutingRoundDetail = await OutingsService.GetGolfOutingRound(OutingID, OutingRoundID).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Updates whether the confirmation button is displayed.
        /// </summary>
        protected override void UpdateFinalResultsStatus()
        {
            // Reset first so every early return leaves the button hidden.
            ShowConfirmationBtn = false;

            // A null PlayerRounds list does not return here; it falls through and the
            // null-conditional query below yields null, which also returns.
            if (OutingRoundDetail == null || OutingRoundDetail.PlayerRounds?.Count == 0)
            {
                return;
            }

            // One finalized player round anywhere in the outing is enough to show the confirmation
            // button, not only the current player's round.
            var finalPlayerRound = OutingRoundDetail?.PlayerRounds?.Where(round => round.IsFinalized)?.FirstOrDefault();
            if (finalPlayerRound == null) return;

            ShowConfirmationBtn = true;
        }


        protected override async Task SetToShowPostScoreButtonAsync()
        {
            // Any failure inside the task is swallowed there and reported as false, so this
            // assignment never throws from the check itself.
            ShowPostScoreBtn = await SetToShowPostScoreButtonAsyncTask();
        }

        /// <summary>
        /// Determine if post score button should be displayed
        /// </summary>
        public async Task<bool> SetToShowPostScoreButtonAsyncTask()
        {
            // Stays false on every early return and on any exception, so the button defaults to
            // hidden.
            var displayPostScoreButton = false;
            try
            {
                if (this.OutingRoundDetail == null)
                {
                    return displayPostScoreButton;
                }

                //check whether user is GPA linked
                AccessGolfer golferGPA = await LinkedHandicapUtil.GetCustomerAccessGolferAsync();
                // A missing golfer record counts as not linked.
                var isGPAHandicapping = golferGPA != null ? golferGPA.AccessStatus == AccessStatus.Linked : false;

                //check whether customer is already saved in provider

                var providerResult = this.OutingRoundDetail?.PlayerRounds?.FirstOrDefault(x => x?.PlayerRoundId == this.PlayerRoundID)?.ScoredInProvider;

                // Any non-null ScoredInProvider value means the round already reached the
                // provider, whatever the value is.
                bool hasBeenRead = providerResult != null;

                var selectedRound = this.OutingRoundDetail?.PlayerRounds?.FirstOrDefault(x => x.PlayerRoundId == this.PlayerRoundID);

                // Called even when selectedRound is null, since no player round matches
                // PlayerRoundID.
                var linkedPostable = await LinkedHandicapUtil.CanPostRound(selectedRound);

                // All three must hold: a linked handicap, not yet in the provider, and the round
                // allowed to post.
                displayPostScoreButton = isGPAHandicapping && !hasBeenRead && linkedPostable;

            }
            catch (Exception)
            {
            }

            return displayPostScoreButton;
        }


       
    }
}
