/*
 * Builds a one-player scorecard from a single individual leaderboard entry. GetRoundScorecard
 * reads the course name and holes from the entry and maps the player and their hole scores through
 * the base helpers. It chooses Stableford for points entries and Stroke otherwise, then wraps the
 * single scorecard in one main group. The constructor rejects a null entry or a null course
 * service, and the handicap flag passes straight through to the result.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Compete.Services.CoursePlay.Util;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class LeaderboardEntryScorecardProvider : BaseRoundScorecardProvider
    {
        protected IndividualLeaderBoardEntryBase LeaderboardEntry {get;}
        protected IGolfCoursesService CoursesService {get;}
        /// <summary>
        /// Settable, so a derived provider can change whether the built scorecard reports handicap
        /// scoring.
        /// </summary>
        protected bool UsesHandicapScoring {get;set;}

        public LeaderboardEntryScorecardProvider(IndividualLeaderBoardEntryBase leaderboardEntry, IGolfCoursesService coursesService, bool usesHandicapScoring)
        {
            LeaderboardEntry = leaderboardEntry ?? throw new ArgumentNullException(nameof(leaderboardEntry));
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
            UsesHandicapScoring = usesHandicapScoring;
        }

        public override async Task<RoundScorecard> GetRoundScorecard(bool fetchFromCache = false)
        {
            var golfCourse = LeaderboardEntry?.GolfCourse;

            var playerScorecard = GetPlayerScorecard(LeaderboardEntry);
            // Hole details come from the entry's own holes, not from course data, so male and
            // female par match.
            var holeDetails = GetHoleDetails(LeaderboardEntry?.Holes);
            var useHandicapScoring = UsesHandicapScoring;
            var scoringFormat = GetScoringFormat(LeaderboardEntry);

            return new RoundScorecard
            {
                CourseName = golfCourse?.DisplayName,
                UseHandicapScoring = useHandicapScoring,
                ScoringFormat = scoringFormat,
                HoleDetails = holeDetails,
                ScorecardsGroups = new List<GroupPlayersScorecard>
                {
                    new GroupPlayersScorecard {
                        // Only one player is ever shown, so a single group with a fixed id of 1 is
                        // marked as the main group.
                        GroupId = 1,
                        IsMainGroup = true,
                        Scorecards = new List<PlayerScorecard> {playerScorecard}
                    }
                }
            };

        }

        protected virtual ScoringFormat GetScoringFormat(IndividualLeaderBoardEntryBase leaderboardEntry) {

            // Only a points entry maps to Stableford; every other entry subtype falls back to
            // Stroke.
            if (leaderboardEntry is IndividualPointsLeaderBoardEntry) {
                return ScoringFormat.Stableford;
            }

            return ScoringFormat.Stroke;
        }

        protected PlayerScorecard GetPlayerScorecard(IndividualLeaderBoardEntryBase leaderboardEntry) {

            // A null entry is logged and gives a null scorecard, so the group's list then holds a
            // single null item.
            if(leaderboardEntry == null)
            {
                Console.WriteLine("Null leaderboardEntry in LeaderboardEntryScorecardProvider.GetPlayerScorecard");
                return null;
            }

            var playerProfile = leaderboardEntry?.PlayerProfile;

            // Without a linked profile, the player is built from the entry's display, given and
            // family names, and the id, photo, email, type and gender stay unset.
            if (playerProfile != null)
            {
                return new PlayerScorecard
                {
                    Player = GetPlayerProfile(playerProfile),
                    Scores = GetHoleScores(leaderboardEntry?.Holes)
                };
            }else
            {
                return new PlayerScorecard
                {
                    Player = new PlayerProfile
                    {
                        Name = leaderboardEntry.DisplayName,
                        FirstName = leaderboardEntry.GivenName,
                        LastName = leaderboardEntry.FamilyName
                    },
                    Scores = GetHoleScores(leaderboardEntry?.Holes)
                };
            }
        }
    }
}
