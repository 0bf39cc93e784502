using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Services;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    /// <summary>
    /// Provides round scoring services for Compete
    /// </summary>
    public class CompeteRoundScoringService : RoundScoringService, ICompeteRoundScoringService
    {
        #region Constants

        /// <summary>
        /// The maximum distance in miles between the device and the course
        /// </summary>
        protected const int CourseLocationRadiusThreshold = 3;

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the Compete round scoring cache
        /// </summary>
        protected ICompeteRoundScoringCache CompeteRoundScoringCache => RoundScoringCache as ICompeteRoundScoringCache;

        /// <summary>
        /// Gets the location manager
        /// </summary>
        protected IDeviceLocationManager LocationManager { get; }

        /// <summary>
        /// Gets the divisions service
        /// </summary>
        protected ICompetitionDivisionsService DivisionsService { get; }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of the CompeteRoundScoringService
        /// </summary>
        /// <param name="roundScoringCache">The round scoring cache</param>
        /// <param name="roundStartService">The round service</param>
        /// <param name="roundsService">The round service</param>
        /// <param name="competitionsService">The competitions service</param>
        /// <param name="entriesService">The competition entries service</param>
        /// <param name="divisionsService">The divisions service</param>
        /// <param name="locationManager">The location manager</param>
        /// <exception cref="ArgumentNullException"></exception>
        public CompeteRoundScoringService(
            ICompeteRoundScoringCache roundScoringCache,
            IRoundStartService roundStartService,
            IPlayerRoundsService roundsService,
            ICompetitionsService competitionsService,
            ICompetitionEntriesService entriesService,
            ICompetitionDivisionsService divisionsService,
            IDeviceLocationManager locationManager)
            : base(roundScoringCache, roundStartService, roundsService, competitionsService, entriesService)
        {
            LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
            DivisionsService = divisionsService ?? throw new ArgumentNullException(nameof(divisionsService));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the helper object for retrieving scores and games 
        /// </summary>
        public IScoresGamesProvider ScoresGamesProvider => ScoresGamesProviderFactory.Create(this);

        #endregion

        #region Round Service Methods

        /// <summary>
        /// Validates the competition round
        /// </summary>
        /// <returns>The task object</returns>
        public async Task ValidateCompetitionRound()
        {
            // Get the round
            var roundGame = await GetRoundGame();
            // Without a competition there is nothing to validate, so a missing round or a casual
            // round returns without error.
            if (roundGame?.Competition != null)
            {
                ValidateCompetitionInfo(await GetCompetitionInfo(roundGame.Competition));
            }
        }

        /// <summary>
        /// Reloads the competition divisions
        /// </summary>
        /// <returns></returns>
        public async Task UpdateCompetitionDivisions()
        {
            var roundGame = await GetRoundGame();

            try
            {
                // The round game and its competition are not null-checked here; any failure,
                // including a null round, lands in the empty catch and leaves the existing
                // divisions untouched.
                var divisions = await DivisionsService.GetDivisionsAsync(roundGame.Competition.CompetitionId);

                // Store updated
                var list = new List<CompetitionDivisionSummary>();
                // A fresh list is built so the stored divisions do not depend on the collection
                // type the divisions service returns.
                list.AddRange(divisions);
                roundGame.Competition.Divisions = list;
            }
            catch { }
        }

        /// <summary>
        /// Starts a Compete round
        /// </summary>
        /// <param name="roundSetupService">RoundSetup Service</param>
        /// <param name="ignoreExistingRound">When true, allows starting the round even if one is detected</param>
        /// <returns>The start round task</returns>
        public override async Task StartPlayerRound(IRoundSetupService roundSetupService, bool ignoreExistingRound = false)
        {
            try
            {
                await base.StartPlayerRound(roundSetupService, ignoreExistingRound);
            }
            catch (RoundScoringException e)
            {
                // A location failure is unwrapped so callers can catch LocationVerifyException
                // directly instead of digging through the scoring exception.
                if (e.InnerException is LocationVerifyException)
                {
                    throw e.InnerException;
                }

                // Rethrowing with "throw e" resets the stack trace to this method.
                throw e;
            }
        }

        #endregion

        #region Base Methods

        /// <summary>
        /// Called when a pending competition round is about to start
        /// </summary>
        /// <param name="roundSetupService">The round setup service</param>
        /// <returns>The task object</returns>
        protected override async Task CompetitionRoundWillStart(IRoundSetupService roundSetupService)
        {
            await base.CompetitionRoundWillStart(roundSetupService);
            // The location check runs after the base hook, so a device farther than three miles
            // from the course fails the start after any base preparation has already happened.
            await VerifyCompetitionLocation(roundSetupService.SelectedGolfCourse);
        }

        /// <summary>
        /// Called after a round successfully starts
        /// </summary>
        /// <param name="roundSetupService">The round setup</param>
        /// <returns>The task object</returns>
        protected override async Task PlayerRoundDidStart(IRoundSetupService roundSetupService)
        {
            await base.PlayerRoundDidStart(roundSetupService);

            // Only the Compete setup service carries a starting hole; other setup services leave
            // the cached hole number unchanged.
            if (roundSetupService is ICompeteRoundSetupService crss)
            {
                await CompeteRoundScoringCache.SetCurrentHoleNumber(crss?.StartingHole);
            }
        }

        /// <summary>
        /// Called after the round is ended successfully
        /// </summary>
        /// <param name="playerRound">The player round</param>
        /// <param name="competition">The competition</param>
        /// <returns>The task object with the finalized player round</returns>
        protected override async Task<PlayerRound> FinalizePlayerRound(PlayerRoundDetail playerRound, CompetitionDetail competition)
        {
            return await base.FinalizePlayerRound(playerRound, competition);
        }

        /// <summary>
        /// Clears the round scoring cache
        /// </summary>
        /// <returns>The task object</returns>
        protected override async Task ClearRoundScoringCache()
        {
            // The current hole is cleared before the base cache so a later round does not open on
            // the previous round's hole.
            await CompeteRoundScoringCache.SetCurrentHoleNumber(null);
            await base.ClearRoundScoringCache();
        }

        /// <summary>
        /// Called when EndPlayerRound throws an exception
        /// </summary>
        /// <param name="e">The exception</param>
        protected override void OnEndPlayerRoundException(Exception e)
        {
            base.OnEndPlayerRoundException(e);

            // Runs after the base handler so base error handling always happens before any round
            // cleanup is queued.
            HandleRoundError(e);
        }

        /// <summary>
        /// Called any time UpdateRoundScore throws an exception
        /// </summary>
        /// <param name="e"></param>
        protected override void OnUpdateRoundScoreException(Exception e)
        {
            base.OnUpdateRoundScoreException(e);

            HandleRoundError(e);
        }

        /// <summary>
        /// Handle a round error
        /// </summary>
        /// <param name="e">The exception</param>
        protected void HandleRoundError(Exception e)
        {
            // Check that this is a competition exception
            if (e is CompetitionException ce)
            {
                // Check the error type
                switch (ce.Error)
                {
                    // These types require round cleanup
                    case CompetitionError.ScoringNotPermitted:
                    // Both errors mean the round can no longer be scored, so the round is ended
                    // without waiting; exceptions from that background end are not observed here.
                    case CompetitionError.InvalidEntry:
                        Task.Run(() => EndPlayerRound(false));
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the case where a player is in a nine hole competition but has scored
        /// one of the wrong nines. .
        /// </summary>
        /// <returns>The task object</returns>
        protected async Task TrimPartialPlayerRoundIfNeeded(PlayerRoundDetail playerRound)
        {
            // Nothing is trimmed unless at least one nine is complete; a round with no complete
            // nine keeps all its scores.
            var (nine1Complete, nine2Complete) = playerRound.GetNineHoleScoringInfo();
            if (nine1Complete || nine2Complete)
            {
                // Get the round holes count
                var numHoles = playerRound.NumberOfHoles;
                // Nine 1 covers holes 1 to 9, or fewer on a short round: a 9-hole round gives 9
                // and a 6-hole round gives 6.
                var nine1End = numHoles > 9 ? 9 : numHoles;

                // Collect hole scores to clear
                var request = new ResetHoleScoresRequest
                {
                    Holes = new List<int>()
                };

                // Clear nine 1
                if (!nine1Complete)
                {
                    for (int i = 1; i <= nine1End; i++)
                    {
                        request.Holes?.Add(i);
                    }
                }

                // Clear nine 2
                if (!nine2Complete)
                {
                    // On a round of nine holes or fewer this loop adds nothing, since it starts at
                    // hole 10.
                    for (int i = 10; i <= numHoles; i++)
                    {
                        request.Holes?.Add(i);
                    }
                }

                // Clear scores
                if (request.Holes.Count > 0)
                {
                    // For an 18-hole round with only nine 1 complete, holes 10 to 18 are cleared.
                    await RoundsService.ResetPlayerRoundHoleScoresAsync(playerRound.PlayerRoundId, request);
                }
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Verify the Competition Location for a scored round.
        /// </summary>
        /// <returns>Task verifying Competition Location</returns>
        /// <exception cref="LocationVerifyException">Throw if location off restricting. The specific type of exception can be gathered from the InnerException.</exception>
        protected async Task VerifyCompetitionLocation(CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse golfCourse)
        {
            try
            {
                // Initialize position coordinates
                Coordinate? deviceCoordinate = null;
                Coordinate? courseCoordinate = null;

                // Retrieve course location
                if (golfCourse?.GeoCoordinate != null)
                {
                    courseCoordinate = new Coordinate
                    {
                        Latitude = golfCourse.GeoCoordinate.Lat,
                        Longitude = golfCourse.GeoCoordinate.Lon
                    };
                }

                // Retrieve latest device location
                deviceCoordinate = await RequestUserLocation();

                // If no position well can't verify so denied
                if (!deviceCoordinate.HasValue || !courseCoordinate.HasValue)
                {
                    // A missing device fix or missing course coordinates both deny the start,
                    // because the distance cannot be measured.
                    throw new LocationVerifyException();
                }

                // Account for the distance from the device location to the competition green location
                var distanceBetweenCoordinates = Units.MetersToMiles(Coordinate.GetDistance(courseCoordinate.Value, deviceCoordinate.Value));

                // User Restricted location account for approximated location accuracy
                if (distanceBetweenCoordinates > CourseLocationRadiusThreshold)
                {
                    throw new LocationVerifyException();
                }

                //  No Throwable events Users Position Allowed Scoring submittal.
            }
            catch (LocationVerifyException lc)
            {
                // Already a location failure, so it is passed on as it is rather than wrapped a
                // second time.
                throw lc;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a location request error, is wrapped so callers see a
                // single exception type with the cause as the inner exception.
                throw new LocationVerifyException(ex);
            }
        }

        /// <summary>
        /// Requests the current device location
        /// </summary>
        /// <returns>The task object with the device coordinate, if available</returns>
        private async Task<Coordinate?> RequestUserLocation()
        {
            // A null location result gives a null coordinate, which the caller treats as a denied
            // location.
            return (await LocationManager.RequestLocation())?.Coordinate;
        }

        #endregion
    }
}
