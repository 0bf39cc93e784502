using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    /// <summary>
    /// Manages scoring actions
    /// </summary>
    public abstract class BaseRoundGameManager : IRoundGameManager
    {
        protected int? _selectedHole;
        protected RoundGame _roundGame;
        protected LocationData _lastUserLocation;
        protected bool _roundDataLoaded = false;

        /// <summary>
        /// Executed when the round game is loaded
        /// </summary>
        public event EventHandler RoundGameLoaded;

        /// <summary>
        /// Executed when the round game is updated
        /// </summary>
        public event EventHandler RoundGameUpdated;

        /// <summary>
        /// Executed when the score is changed for the round
        /// </summary>
        public event EventHandler RoundScoreChanged;

        /// <summary>
        /// Executed when the selected hole has changed
        /// </summary>
        public event EventHandler SelectedHoleChanged;

        /// <summary>
        /// Executed when the last known user location has changed
        /// </summary>
        public event EventHandler UserLocationChanged;

        /// <summary>
        /// Gets the round game for this context
        /// </summary>
        public RoundGame RoundGame
        {
            get => _roundGame;
            set
            {
                // The loaded event fires only on a change to a non-null round; setting null clears
                // the round silently.
                if (_roundGame != value)
                {
                    _roundGame = value;

                    // Execute event
                    if (_roundGame != null)
                    {
                        NotifyRoundGameLoaded();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the current course hole
        /// </summary>
        public int? SelectedHole
        {
            get => _selectedHole;
            set
            {
                // Validate data
                var holeNum = value ?? 0;
                // With no round loaded the hole count is 0, so every hole is rejected and the
                // selection stays as it was.
                var courseNum = RoundGame?.PlayerRound?.NumberOfHoles ?? 0;

                // Make sure it's within the course
                if (holeNum < 1 || holeNum > courseNum)
                {
                    // An out-of-range or null value is ignored silently, with no event raised.
                    return;
                }

                // If it's the same, quit!
                if (_selectedHole.HasValue && _selectedHole.Value == holeNum)
                {
                    return;
                }

                // Store selected hole
                _selectedHole = holeNum;

                // Perform finalization for the hole change
                FinalizeHoleChange(holeNum);

                // Execute event
                NotifySelectedHoleChanged();
            }
        }

        /// <summary>
        /// Gets or sets the last known user location
        /// </summary>
        public LocationData LastUserLocation
        {
            get => _lastUserLocation;
            set
            {
                // Check to see if the location is different
                var currentCoordinate = _lastUserLocation?.Coordinate;
                var newCoordinate = value?.Coordinate;
                // A change from null to null is still treated as a change, so the event is raised
                // again.
                if (currentCoordinate?.Equals(newCoordinate) != true)
                {
                    // Store
                    _lastUserLocation = value;

                    // Execute event
                    NotifyUserLocationChanged();
                }
            }
        }

       
        /// <summary>
        /// Update scores for specified request
        /// </summary>
        /// <param name="scoreUpdateRequest">Score update request, cannot be null</param>
        /// <returns>Awaitable task</returns>
        /// <exception cref="T:System.ArgumentException">Thrown when scoreUpdateRequest has no holes or null</exception>
        /// <exception cref="T:System.ArgumentNullException">Thrown when scoreUpdateRequest is null</exception>
        public async Task UpdateScoresAsync(ScoreUpdateRequest scoreUpdateRequest)
        {
            // Validate data
            if (scoreUpdateRequest == null)
            {
                throw new ArgumentNullException(nameof(scoreUpdateRequest));
            }

            // A request with a null or empty hole score list is rejected before any update runs.
            if ((scoreUpdateRequest.HoleScores?.Count ?? 0) == 0)
            {
                throw new ArgumentException(nameof(scoreUpdateRequest));
            }

            // Perform the score update process
            try
            {
                // Score Update Request is filtered or validated prior to performing score updates.
                await PerformScoreUpdateAsync(scoreUpdateRequest);

                // Update Successful!
                scoreUpdateRequest.OnSuccess?.Invoke();
            }
            catch (Exception e)
            {
                // Update Failed!
                scoreUpdateRequest.OnError?.Invoke(e);

                // The error callback runs first; the rethrow then skips the score-changed event
                // and completion hook.
                throw e;
            }

            // Execute event
            NotifyRoundScoreChanged();

            // Provide opportunity for derived types to provide additional logic relating to the score update
            OnScoreUpdateCompleted(scoreUpdateRequest);
        }
       
        /// <summary>
        /// Prepare a hole progress update request for the current round based on the device's hole selection
        /// </summary>
        /// <param name="holeNumber">The hole for which we need a context</param>
        /// <param name="outingRound">Loaded outing, if it exists</param>
        /// <param name="playerRoundId">Player round ID to use to locate the hole progress, if not currently loaded</param>
        /// <returns>The hole progress update request for the current round, if it can be established</returns>
        public virtual HoleScoreChange CreateScoreChangeContext(int holeNumber, GolfOutingRoundDetail outingRound, int? playerRoundId = null)
        {
            // Perform operations against the loaded player round if no specific player round ID is provided
            playerRoundId ??= RoundGame?.PlayerRound?.PlayerRoundId;

            if (playerRoundId.HasValue)
            {
                // Perform operations against the current player round, which is maintained internally between interactions
                var playerRound = outingRound?.PlayerRounds?.Where(round => round.PlayerRoundId == playerRoundId.Value).FirstOrDefault() ?? null;

                if (playerRound == null)
                {
                    return null;
                }

                // Return the context for the requested hole
                return playerRound.CreateScoreChangeContext(holeNumber);
            }

            return null;
        }

        /// <summary>
        /// Loads the round game data if it has not already been loaded
        /// </summary>
        /// <param name="triggerEvent"></param>
        /// <param name="force">When true, forces the data to be loaded even if its already loaded.</param>
        /// <returns>The task object</returns>
        public virtual async Task LoadRoundDataIfNeededAsync(bool triggerEvent = true, bool force = false)
        {
            if (!_roundDataLoaded || force)
            {
                // A failed load resets the flag so the next call tries loading again.
                try
                {
                    await LoadRoundDataAsync();

                    // Set as complete
                    _roundDataLoaded = true;
                }
                catch (Exception e)
                {
                    _roundDataLoaded = false;
                    throw e;
                }
            }

            // The events fire on every call when a round is loaded, even if no load happened, so
            // subscribers can refresh.
            if (_roundGame != null && triggerEvent == true)
            {
                NotifyRoundGameLoaded();
                NotifySelectedHoleChanged();
            }
        }

        /// <summary>
        /// Notifies subscribers that the round game was loaded
        /// </summary>
        public virtual void NotifyRoundGameLoaded()
        {
            RoundGameLoaded?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Notifies subscribers that the round was updated
        /// </summary>
        public virtual void NotifyRoundGameUpdated()
        {
            RoundGameUpdated?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Notifies that the round score was changed
        /// </summary>
        public virtual void NotifyRoundScoreChanged()
        {
            RoundScoreChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Notifies subscribers that the selected hole has changed
        /// </summary>
        public virtual void NotifySelectedHoleChanged()
        {
            SelectedHoleChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Notifies subscribers that the calculated user location has changed
        /// </summary>
        public virtual void NotifyUserLocationChanged()
        {
            UserLocationChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Loads the collection of round games
        /// </summary>
        /// <returns>The task object</returns>
        protected abstract Task LoadRoundDataAsync();

        /// <summary>
        /// Performs final tasks after a new hole has been selected
        /// </summary>
        /// <param name="holeNumber">The selected hole</param>
        protected abstract void FinalizeHoleChange(int holeNumber);

        /// <summary>
        /// Performs the round score update
        /// </summary>
        /// <param name="scoreUpdateRequest">The score update request</param>
        /// <returns>The task object</returns>
        protected abstract Task PerformScoreUpdateAsync(ScoreUpdateRequest scoreUpdateRequest);

        /// <summary>
        /// Resets the round data for this context
        /// </summary>
        protected virtual void ResetRoundData()
        {
            _roundGame = null;
            _selectedHole = null;
            _lastUserLocation = null;
            _roundDataLoaded = false;
        }

        /// <summary>
        /// Executed on successful completion of a score update
        /// </summary>
        protected virtual void OnScoreUpdateCompleted(ScoreUpdateRequest scoreUpdateRequest)
        {
        }

        #region IDisposable

        public virtual void Dispose()
        {
            // Clears the cached round, hole, location and load flag so the next load starts from
            // scratch.
            ResetRoundData();
        }

        #endregion
    }

}
