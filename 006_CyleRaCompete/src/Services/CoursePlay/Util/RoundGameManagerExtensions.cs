/*
 * Derives round and hole facts from an IRoundGameManager: hole features, par, handicap, key
 * coordinates, distances, to-par figures, whether all players scored a hole, and score-change
 * requests. Parameterless overloads read SelectedHole and forward to the hole-number overloads.
 * Lookups return null or false when the manager, round, player round or hole is missing. The
 * distance helpers all measure from GetShotCoordinate, so green center, front and back distances
 * share one starting point.
 */
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Util
{
    public static class RoundGameManagerExtensions
    {
        #region Members

        /// <summary>
        /// Measured in seconds: a location fix whose Time is at least 300 seconds before
        /// DateTime.UtcNow is treated as stale by GetShotCoordinate.
        /// </summary>
        public const float UserLocationStaleThreshold = 300f;

        #endregion

        #region Extension Methods

        public static HoleFeature GetHoleFeature(this IRoundGameManager manager, int holeNumber)
        {
            if (manager is null)
            {
                return null;
            }

            return manager.RoundGame?.HoleFeatures?.GetHoleFeature(holeNumber);
        }

        public static HoleFeature GetHoleFeature(this IRoundGameManager manager)
        {
            // A null manager yields a null SelectedHole, so the early return covers that case as
            // well as the case where no hole is selected.
            var holeNumber = manager?.SelectedHole;

            if (!holeNumber.HasValue)
            {
                return null;
            }

            if (manager is null)
            {
                return null;
            }

            return manager.GetHoleFeature(holeNumber.Value);
        }

        /// <summary>
        /// Par is read from the player's round, not from the course HoleFeatures that the
        /// coordinate helpers use.
        /// </summary>
        public static int? GetHolePar(this IRoundGameManager manager, int holeNumber)
        {
            var playerRound = manager?.RoundGame?.PlayerRound;

            if (playerRound is null)
            {
                return null;
            }

            return playerRound.GetHolePar(holeNumber);
        }

        public static int? GetHolePar(this IRoundGameManager manager)
        {
            var holeNumber = manager?.SelectedHole;

            if (!holeNumber.HasValue)
            {
                return null;
            }

            return manager.GetHolePar(holeNumber.Value);
        }

        public static int? GetHoleHandicap(this IRoundGameManager manager, int holeNumber)
        {
            var playerRound = manager?.RoundGame?.PlayerRound;

            if (playerRound is null)
            {
                return null;
            }

            return playerRound.GetHoleHandicap(holeNumber);
        }
        public static int? GetHoleHandicap(this IRoundGameManager manager)
        {
            var holeNumber = manager?.SelectedHole;

            if (!holeNumber.HasValue)
            {
                return null;
            }

            return manager.GetHoleHandicap(holeNumber.Value);
        }

        /// <summary>
        /// The green's center point serves as the hole's target; a hole feature without GreenCenter
        /// gives null.
        /// </summary>
        public static Coordinate? GetHoleCoordinate(this IRoundGameManager manager)
        {
            if (manager is null)
            {
                return null;
            }

            var holeFeature = manager.GetHoleFeature();

            if (holeFeature is null)
            {
                return null;
            }

            var coordinate = holeFeature.GreenCenter?.GetCoordinate();

            if (!coordinate.HasValue)
            {
                return null;
            }

            return coordinate.Value;
        }

        /// <summary>
        /// Chooses the point that distances are measured from: the user's last location when it is
        /// fresh and closer to the green than the tee is, otherwise the tee box. Returns null when
        /// the hole has no green center or tee box, even if the user's location is known.
        /// </summary>
        public static Coordinate? GetShotCoordinate(this IRoundGameManager manager)
        {
            var hole = manager?.GetHoleFeature();

            var holeCoordinate = manager?.GetHoleCoordinate();

            var teeCoordinate = hole?.TeeBox?.GetCoordinate();

            if (!holeCoordinate.HasValue || !teeCoordinate.HasValue)
            {
                return null;
            }

            var userLocation = manager?.LastUserLocation;

            var userCoordinate = userLocation?.Coordinate;

            // A missing location falls back to default(DateTime), which is far older than the
            // cut-off, so it counts as stale; Time is compared against a UTC clock.
            bool userLocationIsStale = (userLocation?.Time ?? default) <= DateTime.UtcNow.AddSeconds(-1 * UserLocationStaleThreshold);

            // Verifying user location is not stale and between tee and hole
            if (userCoordinate.HasValue && !userLocationIsStale)
            {
                var distanceToGreen = Coordinate.GetDistance(teeCoordinate.Value, holeCoordinate.Value);

                var distanceFromGreen = Coordinate.GetDistance(userCoordinate.Value, holeCoordinate.Value);

                // Only distance to the green is compared, not position along the hole. Example:
                // with the tee 400 from the green, a user 150 from it is returned; a user 420 from
                // it (behind the tee) gets the tee; exactly 400 also gets the tee because the test
                // is strict.
                if (distanceFromGreen < distanceToGreen)
                {
                    return userCoordinate;
                }
            }

            return teeCoordinate;
        }

        /// <summary>
        /// Reads the fairway point of the selected hole; unlike the distance helpers, it does not
        /// depend on the user's location.
        /// </summary>
        public static Coordinate? GetFairwayCoordinate(this IRoundGameManager manager)
        {
            if (manager is null)
            {
                return null;
            }

            var holeFeature = manager.GetHoleFeature();

            if (holeFeature is null)
            {
                return null;
            }

            var coordinate = holeFeature.Fairway?.GetCoordinate();

            if (!coordinate.HasValue)
            {
                return null;
            }

            return coordinate.Value;
        }

        #endregion

        #region Dimension Extension Methods

        /// <summary>
        /// Both points come from the selected hole, so the result is the distance from the tee or a
        /// fresh user location to the green center, in the units Coordinate.GetDistance returns.
        /// </summary>
        public static double? GetGreenCenterDistance(this IRoundGameManager manager)
        {
            var shotCoordinate = manager?.GetShotCoordinate();

            var greenCenterCoordinate = manager?.GetHoleCoordinate();

            if (!shotCoordinate.HasValue || !greenCenterCoordinate.HasValue)
            {
                return null;
            }

            return Coordinate.GetDistance(shotCoordinate.Value, greenCenterCoordinate.Value);
        }

        public static double? GetGreenFrontDistance(this IRoundGameManager manager)
        {
            var shotCoordinate = manager?.GetShotCoordinate();

            // A hole feature lacking GreenFront gives a null coordinate, so the distance is null.
            var greenFrontCoordinate = manager?.GetHoleFeature()?.GreenFront?.GetCoordinate();

            if (!shotCoordinate.HasValue || !greenFrontCoordinate.HasValue)
            {
                return null;
            }

            return Coordinate.GetDistance(shotCoordinate.Value, greenFrontCoordinate.Value);
        }

        /// <summary>
        /// Same as the front distance but to GreenBack; null when that point is missing.
        /// </summary>
        public static double? GetGreenBackDistance(this IRoundGameManager manager)
        {
            var shotCoordinate = manager?.GetShotCoordinate();

            var greenBackCoordinate = manager?.GetHoleFeature()?.GreenBack?.GetCoordinate();

            if (!shotCoordinate.HasValue || !greenBackCoordinate.HasValue)
            {
                return null;
            }

            return Coordinate.GetDistance(shotCoordinate.Value, greenBackCoordinate.Value);
        }

        #endregion

        #region To Par

        /// <summary>
        /// Null when no hole is selected or the player's round has no entry for it; otherwise the
        /// gross score relative to par for that one hole.
        /// </summary>
        public static int? GetHoleToPar(this IRoundGameManager manager)
        {
            var playerRound = manager?.RoundGame?.PlayerRound;

            var holeNumber = manager?.SelectedHole;

            if (playerRound is null || !holeNumber.HasValue)
            {
                return null;
            }

            var hole = playerRound.GetRoundHole(holeNumber.Value);

            if (hole is null)
            {
                return null;
            }

            return hole.GetGrossToPar();
        }

        public static int? GetRoundGrossToPar(this IRoundGameManager manager)
        {
            var round = manager?.RoundGame?.PlayerRound;

            if (round is null)
            {
                return null;
            }

            return round.GetGrossToPar();
        }

        /// <summary>
        /// Differs from the gross figure only in calling GetNetToPar on the same round; both return
        /// null when there is no player round.
        /// </summary>
        public static int? GetRoundNetToPar(this IRoundGameManager manager)
        {
            var round = manager?.RoundGame?.PlayerRound;

            if (round is null)
            {
                return null;
            }

            return round.GetNetToPar();
        }

        #endregion

        #region Multi-Player Updates

        public static bool IsHoleScored(this IRoundGameManager manager)
        {
            var holeNumber = manager?.SelectedHole;

            if (!holeNumber.HasValue)
            {
                return false;
            }

            return manager.IsHoleScored(holeNumber.Value);
        }

        /// <summary>
        /// True only when every player round in the outing has a scored entry for the hole; a
        /// missing hole entry for any player gives false. A null PlayerRounds gives false, but an
        /// empty one gives true because the loop never runs.
        /// </summary>
        public static bool IsHoleScored(this IRoundGameManager manager, int holeNumber)
        {
            var playerRounds = manager?.RoundGame?.GolfOutingRound?.PlayerRounds;

            if (playerRounds is null)
            {
                return false;
            }

            foreach (var playerRound in playerRounds)
            {
                var hole = playerRound.GetRoundHole(holeNumber);

                if (hole is null || !hole.IsHoleScored())
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Score Changes

        /// <summary>
        /// Builds the change context for the selected hole from the current player's round only,
        /// not from the other outing players; null when any link in that chain is missing.
        /// </summary>
        public static HoleScoreChange CreateScoreChangeContext(this IRoundGameManager manager)
        {
            var holeNumber = manager?.SelectedHole;

            if (!holeNumber.HasValue)
            {
                return null;
            }

            RoundGame round = manager?.RoundGame;

            if (round is null)
            {
                return null;
            }

            PlayerRoundDetail playerRound = round.PlayerRound;

            if (playerRound is null)
            {
                return null;
            }

            return playerRound.CreateScoreChangeContext(holeNumber.Value);
        }

        /// <summary>
        /// Wraps the context in a ScoreUpdateRequest and hands it to the manager's own
        /// UpdateScoresAsync overload that takes a request; the request is built before the manager
        /// is checked.
        /// </summary>
        public static Task UpdateScoresAsync(this IRoundGameManager manager, HoleScoreChange scoreChangeContext)
        {
            var request = ScoreUpdateRequest.Create(scoreChangeContext);

            return manager?.UpdateScoresAsync(request);
        }

        #endregion
    }
}
