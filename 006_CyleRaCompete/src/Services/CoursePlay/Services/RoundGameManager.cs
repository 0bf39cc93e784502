using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Features.Base.Util;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using Cylera.Mobile.Services.AuthenticationService;
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    /// <summary>
    /// Manages scoring actions
    /// </summary>
    public class RoundGameManager : BaseRoundGameManager, IAuthServiceEventHandler
    {
        #region Protected Properties

        protected IAuthenticationService AuthService { get; }
        protected IRoundScoringService RoundScoringService { get; }
        protected ICompeteRoundScoringCache RoundScoringCache { get; }
        protected AuthServiceEventListener AuthServiceListener { get; }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of the RoundGameManager object.
        /// </summary>
        /// <param name="authService">The auth service</param>
        /// <param name="roundScoringService">The round scoring service</param>
        /// <param name="roundScoringCache">The round scoring cache</param>
        /// <exception cref="ArgumentNullException"></exception>
        public RoundGameManager(IAuthenticationService authService, IRoundScoringService roundScoringService, ICompeteRoundScoringCache roundScoringCache)
        {
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
            RoundScoringCache = roundScoringCache ?? throw new ArgumentNullException(nameof(roundScoringCache));

            // The listener must exist before RegisterEvents, which subscribes it to the auth
            // service.
            AuthServiceListener = new AuthServiceEventListener(this);

            // Register events
            RegisterEvents();
        }

        #endregion

        #region IDisposable

        public override void Dispose()
        {
            base.Dispose();
            // Unsubscribing stops service events from repopulating round state after the reset
            // done by base disposal.
            UnregisterEvents();
        }

        #endregion

        #region BaseRoundGameManager Methods

        /// <summary>
        /// Loads the round data
        /// </summary>
        /// <returns>The task object</returns>
        protected override async Task LoadRoundDataAsync()
        {
            _roundGame = await GetRoundGameAsync();
            var selectedHole = await GetSelectedHoleAsync();
            // The backing fields are set directly so loading raises no events;
            // LoadRoundDataIfNeededAsync raises them afterwards.
            _selectedHole = selectedHole;
        }

        /// <summary>
        /// Performs final tasks after a new hole has been selected
        /// </summary>
        /// <param name="holeNumber">The selected hole</param>
        protected override void FinalizeHoleChange(int holeNumber)
        {
            // Store selected hole to cache
            Task.Run(async () =>
            {
                // Check the value
                var number = await RoundScoringCache.GetCurrentHoleNumber();
                if (number != holeNumber)
                {
                    // Skipped when the cache already holds the hole, to avoid a redundant write.
                    await RoundScoringCache.SetCurrentHoleNumber(holeNumber);
                }
            });
        }

        /// <summary>
        /// Performs the round score update
        /// </summary>
        /// <param name="scoreUpdateRequest">The score update request</param>
        /// <returns>The task object</returns>
        protected override async Task PerformScoreUpdateAsync(ScoreUpdateRequest scoreUpdateRequest)
        {
            // Unreg the score event
            // Score changed events are raised after update score is called to notify the UI,
            // we don't want to double update the topbar so the score change event handler is removed
            RoundScoringService.ScoreUpdated -= OnScoreUpdated;

            // The finally block always resubscribes, even when the update throws, so later score
            // events are not lost.
            try
            {
                // Score Update Request is internally filtered and mapped via the ScoreUpdateRequest extensions provided.
                await RoundScoringService.UpdateRoundScore(scoreUpdateRequest);

                // Update the round game
                _roundGame = await GetRoundGameAsync();
            }
            finally
            {
                // Reg the score event
                RoundScoringService.ScoreUpdated += OnScoreUpdated;
            }
        }
     
        /// <summary>
        /// Executed on successful completion of a score update
        /// </summary>
        protected override void OnScoreUpdateCompleted(ScoreUpdateRequest scoreUpdateRequest)
        {
            // Several scores for one hole count as a single hole, so a multi-score update of one
            // hole still advances.
            var updatedHoleNumbers = scoreUpdateRequest?.HoleScores?.Select(x => x.HoleNumber).Distinct().ToList() ?? new System.Collections.Generic.List<int>();

            // Play animation!
            if ((updatedHoleNumbers?.Count ?? 0) == 1)
            {
                int holeNumber = updatedHoleNumbers.FirstOrDefault();

                // Advances only when the hole is scored; the setter ignores hole numbers beyond
                // the last hole, so scoring the final hole stays put.
                if (this.IsHoleScored(holeNumber))
                {
                    // The half-second delay lets the score animation play before moving on to the
                    // next hole.
                    Task.Delay(TimeSpan.FromMilliseconds(500)).ContinueWith(t =>
                    {
                        ThreadingUtil.RunOnUiThread(this, () =>
                        {
                            // The hole is set on the UI thread because its change event drives the
                            // UI.
                            SelectedHole = holeNumber + 1;
                        });
                    });
                }
            }
        }

        #endregion

        #region Register Service Events

        /// <summary>
        /// Registers for service events
        /// </summary>
        protected void RegisterEvents()
        {
            // Round Events
            RoundScoringService.RoundStarted += OnRoundStarted;
            RoundScoringService.RoundEnded += OnRoundEnded;
            RoundScoringService.RoundUpdated += OnRoundUpdated;
            RoundScoringService.ScoreUpdated += OnScoreUpdated;

            // Auth Events
            AuthServiceListener.RegisterAuthServiceEvents(AuthService);
        }

        /// <summary>
        /// Unregisters for service events
        /// </summary>
        protected void UnregisterEvents()
        {
            // Round Events
            RoundScoringService.RoundStarted -= OnRoundStarted;
            RoundScoringService.RoundEnded -= OnRoundEnded;
            RoundScoringService.RoundUpdated -= OnRoundUpdated;
            RoundScoringService.ScoreUpdated -= OnScoreUpdated;

            // Auth Events
            AuthServiceListener.UnregisterAuthServiceEvents(AuthService);
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Gets the round game asynchronously
        /// </summary>
        /// <returns>The task object with the round game instance</returns>
        protected async Task<RoundGame> GetRoundGameAsync()
        {
            return await RoundScoringService.GetRoundGame();
        }

        /// <summary>
        /// Gets the selected hole
        /// </summary>
        /// <returns>The selected hole</returns>
        protected async Task<int> GetSelectedHoleAsync()
        {
            // Defaults to hole 1 when the cache holds no current hole.
            return (await RoundScoringCache.GetCurrentHoleNumber()) ?? 1;
        }

        #endregion

        #region Routing and Action Methods

        /// <summary>
        /// Executed when the scoring service indicates that a round has been started
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event args</param>
        protected virtual void OnRoundStarted(object sender, EventArgs e)
        {
            // Going through the property setters raises the loaded and hole-changed events, unlike
            // the field writes in LoadRoundDataAsync.
            Task.Run(async () =>
            {
                // Get new round game and selected hole
                var roundGame = await GetRoundGameAsync();
                var selectedHole = await GetSelectedHoleAsync();

                // Update properties and raise events
                ThreadingUtil.RunOnUiThread(this, () =>
                {
                    RoundGame = roundGame;
                    SelectedHole = selectedHole;
                });
            });
        }

        /// <summary>
        /// Executed when the scoring service indicates that a round has ended.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event args</param>
        protected virtual void OnRoundEnded(object sender, EventArgs e)
        {
            // After a round ends, the next load fetches fresh data.
            ResetRoundData();
        }

        /// <summary>
        /// Executed when the scoring service indicates that a round has been updated
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event args</param>
        protected virtual void OnRoundUpdated(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                _roundGame = await GetRoundGameAsync();
                NotifyRoundGameUpdated();
            });
		}

		/// <summary>
		/// Executed when the scoring service indicates that a score has been updated
		/// </summary>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event args</param>
		protected virtual void OnScoreUpdated(object sender, EventArgs e)
		{
			Task.Run(async () =>
			{
				// Only the field is updated, so no loaded event fires; subscribers get the
				// score-changed event instead.
				_roundGame = await GetRoundGameAsync();
				NotifyRoundScoreChanged();
			});
		}
		
        #region IAuthServiceHandler
        /// <summary>
        /// A sign-in change drops cached round data, so it is not shown for another account.
        /// </summary>
        public void OnAuthChangeEventPosted(object sender, EventArgs e) => ResetRoundData();
        
        public void OnAccountCreateEventPosted(object sender, EventArgs e) { }
        #endregion IAuthServiceHandler
        #endregion
    }
}
