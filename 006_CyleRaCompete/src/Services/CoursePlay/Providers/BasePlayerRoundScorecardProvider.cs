/*
 * Builds a stroke-play round scorecard by combining the main player round, the other player rounds
 * and the outing round that subclasses supply with tee groups fetched from the outings service.
 * GetRoundScorecard can refresh round data first, then fetches tee groups through a request that
 * static fields share across instances. If that request fails and the current user was removed
 * from or withdrew from the outing, it recreates the round through CreateOutingFromRoundAsync and
 * reloads everything. Player rounds are then grouped by tee group id into scorecard groups, each
 * scorecard padded to the hole count, with the main group placed first.
 */
using System.Threading;
using System.Collections.Generic;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System.Collections.Concurrent;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    /// <summary>
    /// Subclasses provide the round data and decide which group is the main one; this class turns
    /// that data into grouped, padded scorecards.
    /// </summary>
    public abstract class BasePlayerRoundScorecardProvider : BaseRoundScorecardProvider
    {
        /// <summary>
        /// Supplies the course, gender, handicap percentage and outing id for the scorecard; a null
        /// result makes GetRoundScorecard throw ViewFailed.
        /// </summary>
        protected abstract Task<PlayerRoundDetail> GetMainPlayerRound();

        /// <summary>
        /// The default returns null, which callers replace with an empty list, so the scorecard
        /// then has no groups.
        /// </summary>
        protected virtual Task<IList<PlayerRoundDetail>> GetAllPlayerRounds() { return Task.FromResult<IList<PlayerRoundDetail>>(null); }

        /// <summary>
        /// Called again after a round is recreated, so it must return data refreshed by
        /// UpdateRoundDataAsync.
        /// </summary>
        protected abstract GolfOutingRoundDetail GetOutingRoundDetail();

        /// <summary>
        /// A main group's scorecards are editable unless finalized, and that group is sorted ahead
        /// of the others.
        /// </summary>
        protected abstract bool IsMainScorecardGroup(IList<PlayerRoundDetail> group);

        /// <summary>
        /// Shared by every instance and subclass, and read together with the timestamp and key
        /// below to decide reuse.
        /// </summary>
        public static Task<IList<GolfOutingRoundTeeGroup>> TeeGroupsTask { get; set; }
        public static System.DateTime? TeeGroupsTimeStamp { get; set; }
        /// <summary>
        /// Outing id and outing round id of the pending request, joined as in "12-34".
        /// </summary>
        private static string TeeGroupsKey;

        /// <summary>
        /// Forces a refresh of the user's EGR round
        /// </summary>
        public abstract Task UpdateRoundDataAsync();

        /// <summary>
        /// When fetchFromCache is true, UpdateRoundDataAsync runs before any round is read.
        /// </summary>
        public override async Task<RoundScorecard> GetRoundScorecard(bool fetchFromCache = false)
        {
            if (fetchFromCache)
            {
                await UpdateRoundDataAsync();
            }

            var mainPlayerRound = await GetMainPlayerRound() ?? throw new ScorecardException(ScorecardError.ViewFailed);
            var playerRounds = await GetAllPlayerRounds() ?? new List<PlayerRoundDetail>();
            var outingRound = GetOutingRoundDetail();
            // Falls back from the main round's outing id to the first outing player round's id,
            // then to 0.
            var outingID = mainPlayerRound.GolfOutingId ?? outingRound.PlayerRounds.FirstOrDefault()?.GolfOutingId ?? 0;
            
            // The tee-group request is shared across all instances through static properties; a
            // call for the same outing round within 2 seconds of the last one awaits the same task
            // instead of issuing a new request. The timestamp uses local time.
            var teeGroupsKey = $"{outingID}-{outingRound?.GolfOutingRoundId}";
            // For example, if a request for the same key started at 10:00:00, a call at 10:00:01.5
            // reuses it while a call at 10:00:02.1 starts a new one.
            if (TeeGroupsTask == null || TeeGroupsTimeStamp == null || TeeGroupsKey != teeGroupsKey || TeeGroupsTimeStamp.Value.AddSeconds(2) < System.DateTime.Now)
            {
                TeeGroupsKey = teeGroupsKey;
                // A device with no outings service (the watch, which reaches no API as the golfer)
                // builds the card without tee groups.
                TeeGroupsTask = Locator.Get<IGolfOutingsService>()?.GetTeeGroups(outingID, outingRound.GolfOutingRoundId) ?? Task.FromResult<IList<GolfOutingRoundTeeGroup>>(new List<GolfOutingRoundTeeGroup>());
                TeeGroupsTimeStamp = DateTime.Now;
            }
            else
            {
                Console.WriteLine("Reused TeeGroupsTask");
            }
            
            IList<GolfOutingRoundTeeGroup> teeGroups;

            try
            {
                // When the shared task faulted, every caller awaiting it lands in the catch below.
                teeGroups = await TeeGroupsTask;
            }
            catch
            {
                var outingsService = Locator.Get<IGolfOutingsService>();
                var userOuting = await outingsService.GetCurrentUser(outingID);
                // Only a removed or withdrawn user gets a rebuilt round; any other failure is
                // reported and surfaces as the generic scorecard error.
                if (userOuting != null && (userOuting.Removed || userOuting.Withdrawn))
                {
                    //create outing from removed round
                    await CreateOutingFromRoundAsync(mainPlayerRound);
                    // The outing round, tee groups, player rounds and main round are all reloaded
                    // from the refreshed data, and these tee groups bypass the shared task.
                    outingRound = GetOutingRoundDetail();
                    outingID = outingRound.PlayerRounds.FirstOrDefault()?.GolfOutingId ?? 0;
                    teeGroups = await outingsService.GetTeeGroups(outingID, outingRound.GolfOutingRoundId);
                    playerRounds = await GetAllPlayerRounds() ?? new List<PlayerRoundDetail>();
                    mainPlayerRound = await GetMainPlayerRound();
                }
                else
                {
                    ReportingUtil.ReportException(new Exception(), "Failed to fetch tee groups for round user was not removed from");
                    throw new Exception(TextResource.ErrorMessageScorecardGeneric);
                }
            }

            // A percentage such as 80 turns on handicap scoring, while 0 keeps gross scoring.
            var useHandicapScoring = mainPlayerRound.HandicapPercentage > 0;

            // Multiple pars are shown only when more than one player round is on the card.
            var soloPlay = playerRounds?.Count == 1;

            var scorecardsGroups = await GetPlayersScorecardsGroupsAsync(playerRounds, teeGroups);

            return new RoundScorecard
            {
                OutingRound = outingRound,
                CourseName = mainPlayerRound.GolfCourse?.DisplayName,
                UseHandicapScoring = useHandicapScoring,
                ScoringFormat = ScoringFormat.Stroke,
                HoleDetails = GetHoleDetails(mainPlayerRound.GolfCourse, mainPlayerRound.PlayerGender),
                ScorecardsGroups = scorecardsGroups,
                HasMultiplePars = (mainPlayerRound.GolfCourse?.HasMultiplePars ?? false) && !soloPlay
            };
        }

        /// <summary>
        /// Created with an initial count of one, so only one caller at a time checks and records
        /// the migration time; a wait that times out returns without recreating the round.
        /// </summary>
        private static readonly Semaphore RoundMigrationSemaphore = new Semaphore(1, 1);

        /// <summary>
        /// Starts a new player round with the old round's course, marker and handicap percentage,
        /// then copies the scores of its completed holes. If another migration was recorded within
        /// the last 30 seconds, it waits 7 seconds and returns without creating anything. A failure
        /// in the guarded section is reported and the creation still goes ahead.
        /// </summary>
        public async Task CreateOutingFromRoundAsync(PlayerRoundDetail playerRound)
        {
            var cache = Locator.Get<IRoundScoringCache>();
            var acquired = false;
            
            try
            {
                // WaitOne blocks the calling thread for up to 9 seconds while another caller holds
                // the semaphore.
                acquired = RoundMigrationSemaphore.WaitOne(9000);
                if (!acquired)
                {
                    return;
                }
                var migrationTime = await cache.GetRoundMigrationTime();
                // For example, with a migration recorded at 12:00:00 UTC, a call at 12:00:20 backs
                // off because 12:00:30 is still later than now.
                if (migrationTime.AddSeconds(30) > DateTime.UtcNow)
                {
                    Console.WriteLine("Waiting 7 seconds for ongoing round migration to finish");
                    await Task.Delay(7000);
                    return;
                }
                // Recording the time here makes callers arriving within the next 30 seconds back
                // off.
                await cache.SetRoundMigrationTime();
                // The semaphore is released in the finally block whenever it was acquired,
                // including on the early return and when an exception is thrown.
            }
            catch(Exception ex)
            {
                Console.WriteLine("Exception managing semaphore for round migration " + ex.Message + "\n" + ex.StackTrace);
                ReportingUtil.ReportException(ex);
            }
            finally
            {
                if (acquired)
                {
                    RoundMigrationSemaphore.Release();
                }
            }
            
            var scoringService = Locator.Get<IRoundScoringService>();
            var setupService = Locator.Get<IRoundSetupService>();
            var startService = Locator.Get<IRoundStartService>();
            var golfCourseService = Locator.Get<IGolfCoursesService>();
            var outingsService = Locator.Get<IGolfOutingsService>();
            var playerRoundsService = Locator.Get<IPlayerRoundsService>();

            // Values not set below come from the reset state rather than an earlier setup.
            setupService.ResetRoundSetup();
            
            setupService.SelectedGolfCourse = playerRound.GolfCourse;
            // An empty guest list makes the new round hold only this player.
            setupService.GuestGolfers = new List<PlayerGroup>();
            setupService.HandicapPercentage = playerRound.HandicapPercentage;

            var markers = (await golfCourseService.GetGolfCourseDetailAsync(playerRound.GolfCourseId, false))?.TeeMarkers;
            // The marker is matched by exact name; when no name matches, SelectedMarker is null.
            setupService.SelectedMarker = markers.FirstOrDefault(marker => marker.Name.Equals(playerRound.MarkerName));

            await scoringService.StartPlayerRound(setupService, true);
            // The refresh lets GetOutingRoundDetail return the newly started round; First() throws
            // if it has no player rounds.
            await UpdateRoundDataAsync();

            var outingRound = GetOutingRoundDetail();
            var newPlayerRound = outingRound.PlayerRounds.First();

            var holeRequest = new SetHoleScoreRequest();
            holeRequest.HoleScores = new List<SetPlayerRoundHole>();
            
            // Only completed holes are copied, so holes in progress or not yet played stay
            // unscored on the new round.
            foreach (var hole in playerRound.Holes.Where(hole => hole.Status == PlayerRoundHoleStatus.Completed))
            {
                var holeScore = new SetPlayerRoundHole
                {
                    HoleNumber = hole.HoleNumber,
                    GrossStrokes = hole.GrossStrokes,
                    PenaltyStrokes = hole.PenaltyStrokes,
                    GreenInRegulation = hole.GreenInRegulation
                };
                holeRequest.HoleScores.Add(holeScore);
            }

            // With no completed holes there is nothing to send, and the new round is kept as
            // started.
            if (holeRequest.HoleScores.Count > 0)
            {
                var updatedPlayerRound = await playerRoundsService.UpdatePlayerRoundHoleScoresAsync(newPlayerRound.PlayerRoundId, holeRequest);
                // Swaps the new round in the outing round's list for the server's copy that holds
                // the copied scores.
                outingRound.PlayerRounds.Remove(newPlayerRound);
                outingRound.PlayerRounds.Add(updatedPlayerRound);
            }
        }
        
        /// <summary>
        /// A null round gives ids of 0 and scores built from null holes; a card is editable only
        /// when it is not finalized and belongs to the main group.
        /// </summary>
        protected PlayerScorecard GetPlayerScorecard(int holeCount, PlayerRoundDetail playerRound, bool isMainGroup)
        {
            var customerProfile = playerRound?.GetMainCustomerProfile();
            
            var isFinalized = playerRound?.IsFinalized ?? false;

            var scores = GetHoleScores(playerRound?.Holes);
            var scorecardId = playerRound?.PlayerRoundId ?? 0;
            var playerRoundId = playerRound?.PlayerRoundId ?? 0;
            
            return new PlayerScorecard
            {
                ScorecardId = scorecardId,
                PlayerRoundId = playerRoundId,
                Editable = !isFinalized & isMainGroup,
                Player = GetPlayerProfile(customerProfile),
                Scores = GetPaddedHoleScores(holeCount, scores),
                PlayerRoundDetail = playerRound
            };
        }


        /// <summary>
        /// Hole count and main-group status are computed before the null check, so both receive
        /// null input too; null input returns null.
        /// </summary>
        protected IList<PlayerScorecard> GetPlayerScorecards(IList<PlayerRoundDetail> playerRounds)
        {
            var holeCount = GetHoleNumberCount(playerRounds);

            var isMainGroup = IsMainScorecardGroup(playerRounds);

            if (playerRounds == null)
            {
                return null;
            }

            var scorecards = playerRounds?.Select(x => GetPlayerScorecard(holeCount, x, isMainGroup));
            return scorecards?.ToList();
        }



        /// <summary>
        /// Rounds with a null tee group id share a group whose GroupId is 0, and groups keep their
        /// first-seen order before the final sort.
        /// </summary>
        protected async Task<IList<GroupPlayersScorecard>> GetPlayersScorecardsGroupsAsync(IList<PlayerRoundDetail> playerRounds, IList<GolfOutingRoundTeeGroup> teeGroups)
        {
            var groups = new List<GroupPlayersScorecard>();

            var holeCount = GetHoleNumberCount(playerRounds);

            // The group count is compared with the tee-group count below to detect an incomplete
            // tee-group list.
            var playersByGroupId = playerRounds.GroupBy(x => x.GolfOutingRoundTeeGroupId).ToList();
            
            //If the coursePlay API failed to retrieve the tee group, do it manually
            if (playersByGroupId.Count != teeGroups.Count && Locator.Get<IGolfOutingsService>() != null)
            {
                var firstPlayerRound = playerRounds.FirstOrDefault();
                if (firstPlayerRound != null)
                {
                    var outingID = firstPlayerRound.GolfOutingInfo?.GolfOutingId ?? 0;
                    var roundID = firstPlayerRound.GolfOutingInfo?.GolfOutingRoundId ?? 0;
                    // For example, three groups but two tee groups triggers a refetch using the
                    // first round's outing info ids, with 0 for any missing id.
                    var teeGroupsFallback = await Locator.Get<IGolfOutingsService>().GetTeeGroups(outingID, roundID);
                    // A null fallback result keeps the tee groups already in hand.
                    teeGroups = teeGroupsFallback ?? teeGroups;
                }
            }

            foreach (var item in playersByGroupId)
            {
                var scorecards = item.ToList();

                var isMainGroup = IsMainScorecardGroup(scorecards);

                // Left null when no tee group matches the group's id.
                var groupName = teeGroups?.Where(x => x.TeeGroupId == item.Key)?.FirstOrDefault()?.TeeGroupName;

                var scorecardGroup = new GroupPlayersScorecard
                {
                    GroupId = item.Key ?? 0,
                    IsMainGroup = isMainGroup,
                    GroupName = groupName,
                    Scorecards = scorecards?.Select(x => GetPlayerScorecard(holeCount, x, isMainGroup))?.ToList()
                };
                groups.Add(scorecardGroup);
            }

            // Sorting on the boolean descending puts main groups first; the stable sort keeps the
            // remaining groups in grouping order.
            return groups.OrderByDescending(x => x.IsMainGroup).ToList();
        }
    }
}
