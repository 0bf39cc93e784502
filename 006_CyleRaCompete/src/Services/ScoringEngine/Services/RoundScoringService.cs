/*
 * Keeps the state of one in-progress golf scoring round: starting or resuming it, submitting hole
 * scores and round edits, refreshing the outing round from the server, and ending it by finalizing
 * or discarding. The round's data lives in IRoundScoringCache. RoundGame is an in-memory snapshot
 * that is filled from the cache as needed, and writes made through SetOutingRound null out parts
 * of it so that the next read reloads them. A round counts as active when the cached outing round
 * holds at least one player round; start and resume require no active round, while edits, score
 * updates and ending require one. Competition rounds are checked against fresh competition detail
 * and the user's division entry before they start, before each score update and before they end.
 * Protected virtual hooks let subclasses act around each step, and events tell listeners about
 * start, end, updates, score changes and finalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.Side;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Compete.Services.Competitions.Util;
using Refit;
using PlayerRoundModel = CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.PlayerRoundDetail;
using CompetitionDetail = CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail;
using CompetitionDivisionEntry = CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry;
using PlayerRound = CyleRa.Compete.Services.GraphApi.Models.PlayerRound;
using System.Reactive.Linq;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.CasualPlay;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRoundHostAction;
using CyleRa.Services.Graph.Abstractions.V1.Models.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.ScoringEngine.Services
{ 
    public class RoundScoringService : IRoundScoringService
    {
        /// <summary>
        /// Raised by StartPlayerRound and ResumePlayerRound only after the cache holds the new
        /// round and IsStartingRound is false again.
        /// </summary>
        public event EventHandler RoundStarted;
        /// <summary>
        /// Raised by EndPlayerRound after the cache has been cleared, whether the round was saved
        /// or discarded.
        /// </summary>
        public event EventHandler RoundEnded;
        /// <summary>
        /// Raised by UpdatePlayerRound, by RemoveGuestPlayerRound, and by RefreshPlayerRounds when
        /// its caller passes triggerEvent and the fetch returned an outing round.
        /// </summary>
        public event EventHandler RoundUpdated;
        /// <summary>
        /// Raised by UpdateRoundScore after every request was submitted and the outing round was
        /// fetched again; a recovered failure does not raise it.
        /// </summary>
        public event EventHandler ScoreUpdated;
        /// <summary>
        /// Receives the outing round that EndPlayerRound fetched; by then FinalizePlayerRounds has
        /// replaced the finalized entries inside that same object.
        /// </summary>
        public event EventHandler<GolfOutingRoundDetail> RoundFinalized;

        protected IRoundScoringCache RoundScoringCache { get; }

        protected IRoundStartService RoundStartService { get; }

        protected IPlayerRoundsService RoundsService { get; }

        protected ICompetitionsService CompetitionsService { get; }

        protected ICompetitionEntriesService EntriesService { get; }

        /// <summary>
        /// In-memory snapshot of the cached round. It stays null until GetRoundGame or
        /// GetRoundGameFromCache builds it, and ResetRoundGame and ClearRoundScoringCache set it
        /// back to null.
        /// </summary>
        private RoundGame RoundGame { get; set; }

        /// <summary>
        /// Set to true while StartPlayerRound or ResumePlayerRound rewrites the cache. GetRoundGame
        /// returns null while it is set, so callers never receive a partly written round.
        /// </summary>
        private bool IsStartingRound { get; set; }

        private SingleTask ScorecardRefreshTask { get; }
        
        /// <summary>
        /// True while ScheduleOutingRoundRefresh is waiting. Throttled calls to
        /// TryRefreshPlayerRounds check it, so at most one delayed retry is pending at a time.
        /// </summary>
        private bool RefreshScheduled { get; set; }

        public RoundScoringService(
            IRoundScoringCache roundScoringCache,
            IRoundStartService roundStartService,
            IPlayerRoundsService roundsService,
            ICompetitionsService competitionsService,
            ICompetitionEntriesService entriesService)
        {
            // Each dependency is required; a null argument makes construction fail with
            // ArgumentNullException.
            RoundScoringCache = roundScoringCache ?? throw new ArgumentNullException(nameof(roundScoringCache));
            RoundStartService = roundStartService ?? throw new ArgumentNullException(nameof(roundStartService));
            RoundsService = roundsService ?? throw new ArgumentNullException(nameof(roundsService));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            EntriesService = entriesService ?? throw new ArgumentNullException(nameof(entriesService));

            ScorecardRefreshTask = new SingleTask
            {
                CooldownPeriod = 3
            };
        }

        public async Task<bool> IsScoringRound()
        {
            // A null outing round, a null PlayerRounds list and an empty list all count as having
            // no active round.
            var outingRound = await RoundScoringCache.GetOutingRound();
            return outingRound?.PlayerRounds?.FirstOrDefault() != null;
        }

        public virtual async Task<RoundGame> GetRoundGame(bool forceFetch = false)
        {
            // Returns null when no round is active or while a start or resume is in progress.
            // Otherwise it creates the snapshot if needed and fills its missing parts from the
            // cache.
            if (!await IsScoringRound() || IsStartingRound) return null;
            if (RoundGame == null)
                RoundGame = new RoundGame();
            await GetRoundGameFromCache(forceFetch);
            return RoundGame;
        }

        /// <summary>
        /// Fills the snapshot part by part. Each part is read from the cache only when it is
        /// missing (null, 0 or false) or when forceFetch requests it, so repeated calls are cheap
        /// after the first.
        /// </summary>
        public virtual async Task GetRoundGameFromCache(bool forceFetch = false)
        {
            if (RoundGame == null)
                RoundGame = new RoundGame();
            // This branch only logs and reports the problem. It does not return, so the reads
            // below still run.
            if (RoundScoringCache == null)
            {
                Console.WriteLine("RoundScoringCache is null when getting RoundGame from cache");
                ReportingUtil.ReportException(new System.Exception(), "RoundScoringCache is null when getting RoundGame from cache");
            }

            // forceFetch reloads the outing, outing round, tee groups, user round id and side
            // games. Competition, golf course and hole features ignore it and load only when null.
            if (forceFetch || RoundGame.GolfOuting == null)
                RoundGame.GolfOuting = await RoundScoringCache.GetGolfOuting();
            if (forceFetch || RoundGame.GolfOutingRound == null)
                RoundGame.GolfOutingRound = await RoundScoringCache.GetOutingRound();
            if (forceFetch || RoundGame.TeeGroups == null)
                RoundGame.TeeGroups= await RoundScoringCache.GetTeeGroups();
            // A user round id of 0 means the id has not been loaded yet.
            if (forceFetch || RoundGame.UserRoundId == 0)
                RoundGame.UserRoundId = await RoundScoringCache.GetUserRoundId();
            if (RoundGame.Competition == null)
                RoundGame.Competition = await RoundScoringCache.GetRoundCompetition();
            if (RoundGame.GolfCourse == null)
                RoundGame.GolfCourse = await RoundScoringCache.GetRoundGolfCourse();
            if (RoundGame.HoleFeatures == null)
                RoundGame.HoleFeatures = await RoundScoringCache.GetRoundHoleFeatures();
            if (forceFetch || RoundGame.SideGames == null)
            {
                // Side games are looked up by the outing id and outing round id, so they must load
                // after those two parts. A missing id is passed as 0.
                RoundGame.SideGames = await RoundScoringCache.GetRoundSideGamesAsync(
                    RoundGame?.GolfOuting?.GolfOutingId ?? 0,
                    RoundGame?.GolfOutingRound?.GolfOutingRoundId ?? 0
                );
            }

            // Once this flag is true it is not read again; a false value is read again on every
            // call.
            if (!RoundGame.RoundSummaryInitialized)
                RoundGame.RoundSummaryInitialized = await RoundScoringCache.GetRoundSummaryInit();
        }

        /// <summary>
        /// Writes all nine parts of the given snapshot to the cache at the same time, including the
        /// round-summary flag, which the start paths do not write. The RoundGame field itself is
        /// left unchanged.
        /// </summary>
        public virtual async Task UpdateCachedRoundGame(RoundGame roundGame)
        {
            await Task.WhenAll(
                new List<Task>
                {
                    RoundScoringCache.SetGolfOuting(roundGame.GolfOuting),
                    RoundScoringCache.SetTeeGroups(roundGame.TeeGroups),
                    RoundScoringCache.SetOutingRound(roundGame.GolfOutingRound),
                    RoundScoringCache.SetUserRoundId(roundGame.UserRoundId),
                    RoundScoringCache.SetRoundGolfCourse(roundGame.GolfCourse),
                    RoundScoringCache.SetRoundCompetition(roundGame.Competition),
                    RoundScoringCache.SetRoundHoleFeatures(roundGame.HoleFeatures),
                    RoundScoringCache.SetRoundSideGames(roundGame.SideGames),
                    RoundScoringCache.SetRoundSummaryInit(roundGame.RoundSummaryInitialized)
                });
        }

        // Provides a way to clear the round game when the app goes into the background so we get fresh data when the app is
        // reopened.
        public virtual void ResetRoundGame()
        {
            // The cache is left intact, so the next GetRoundGame call rebuilds the snapshot from
            // it.
            RoundGame = null;
        }

        public void ScheduleRoundGameRefresh(bool force)
        {
            // Fire-and-forget: the caller returns at once and does not see exceptions from the
            // refresh. With force set to false the 5-second throttle in TryRefreshPlayerRounds
            // still applies.
            _=Task.Run(async () => await TryRefreshPlayerRounds(force, true));
        }

        public async Task ScheduleRoundGameRefreshAsync(bool force)
        {
            // Awaitable form of the same refresh, so exceptions from the refresh reach the caller.
            await TryRefreshPlayerRounds(force, true);
        }

        public virtual async Task StartPlayerRound(IRoundSetupService roundSetupService, bool ignoreExistingRound = false)
        {
            if (roundSetupService == null)
                throw new ArgumentNullException(nameof(roundSetupService));

            // The golfers group is validated before the existing-round check, so an invalid group
            // fails first even when a round is active.
            await roundSetupService.ValidateGolfersGroupAsync(null);

            // With ignoreExistingRound the active round is not rejected. ClearRoundScoringCache
            // below then discards it without finalizing it.
            if (!ignoreExistingRound && await IsScoringRound())
                throw new RoundScoringException(RoundScoringError.ExistingPlayerRound);

            IsStartingRound = true;

            try
            {
                // The cache and the snapshot are emptied before any check, so a failed start also
                // leaves no active round behind.
                await ClearRoundScoringCache();

                var competition = roundSetupService.SelectedCompetition;

                // Casual rounds have no selected competition and skip both competition checks.
                if (competition != null)
                {
                    // These will throw if something is wrong, preventing the player round from starting
                    await CompetitionRoundWillStart(roundSetupService);
                    // Reloads the competition and the user's division entry. It throws
                    // CompetitionException when submissions are closed or the entry is missing,
                    // disqualified or withdrawn.
                    ValidateCompetitionInfo(await GetCompetitionInfo(competition));
                }

                var roundContext = await RoundStartService.CreateNewRound(roundSetupService);
                if (roundContext == null)
                {
                    throw new RoundScoringException(RoundScoringError.StartPlayerRound);
                }

                // Writes eight parts of the new round at the same time. The round-summary flag is
                // not written, so it keeps the false value set by the clear above.
                await Task.WhenAll(
                    new List<Task>
                    {
                        RoundScoringCache.SetGolfOuting(roundContext.GolfOuting),
                        RoundScoringCache.SetOutingRound(roundContext.GolfOutingRound),
                        RoundScoringCache.SetTeeGroups(roundContext.TeeGroups),
                        RoundScoringCache.SetUserRoundId(roundContext.UserRoundId),
                        RoundScoringCache.SetRoundGolfCourse(roundContext.GolfCourse),
                        RoundScoringCache.SetRoundCompetition(roundContext.Competition),
                        RoundScoringCache.SetRoundHoleFeatures(roundContext.HoleFeatures),
                        RoundScoringCache.SetRoundSideGames(roundContext.SideGames)
                    }
                );

                // The hook runs after the cache is filled, so a subclass sees the new round in it.
                await PlayerRoundDidStart(roundSetupService);
                
                // Setup is reset only when the start succeeded; after a failure the caller can
                // retry with the same selections.
                roundSetupService.ResetRoundSetup();
                // Cleared before the event, so handlers that read the round game get the new round.
                IsStartingRound = false;
                RoundStarted?.Invoke(this, new EventArgs());
            }
            catch (RoundScoringException e)
            {
                OnStartPlayerRoundException(e);
                throw e;
            }
            catch (CompetitionException e)
            {
                OnStartPlayerRoundException(e);
                throw e;
            }
            catch (System.Exception e)
            {
                OnStartPlayerRoundException(e);
                throw new RoundScoringException(RoundScoringError.StartPlayerRound, e);
            }
        }

        /// <summary>
        /// Rebuilds the cache from a round that already exists on the server, identified by the
        /// given ids. Unlike StartPlayerRound it has no flag to override an active round and runs
        /// no competition checks.
        /// </summary>
        public virtual async Task ResumePlayerRound(int playerRoundId, int outingID, int outingRoundID, int? competitionId = null)
        {
            if (await IsScoringRound())
                throw new RoundScoringException(RoundScoringError.ExistingPlayerRound);

            IsStartingRound = true;

            try
            {
                await ClearRoundScoringCache();

                var roundContext = await RoundStartService.ResumeExistingRound(playerRoundId, outingID, outingRoundID, competitionId);

                if (roundContext == null)
                {
                    throw new RoundScoringException(RoundScoringError.StartPlayerRound);
                }

                await Task.WhenAll(
                    new List<Task>
                    {
                        RoundScoringCache.SetGolfOuting(roundContext.GolfOuting),
                        RoundScoringCache.SetOutingRound(roundContext.GolfOutingRound),
                        RoundScoringCache.SetTeeGroups(roundContext.TeeGroups),
                        RoundScoringCache.SetUserRoundId(roundContext.UserRoundId),
                        RoundScoringCache.SetRoundGolfCourse(roundContext.GolfCourse),
                        RoundScoringCache.SetRoundCompetition(roundContext.Competition),
                        RoundScoringCache.SetRoundHoleFeatures(roundContext.HoleFeatures),
                        RoundScoringCache.SetRoundSideGames(roundContext.SideGames)
                    }
                );

                // The current hole becomes the user's starting hole when that value is positive,
                // otherwise 1. For example, StartingHole 10 gives 10, while 0 or null gives 1.
                await RoundScoringCache.SetCurrentHoleNumber((int?)(roundContext?.UserPlayerRound?.StartingHole ?? 1) > 0 ? (int?)(roundContext?.UserPlayerRound?.StartingHole ?? 1) : 1);

                // No setup service exists when resuming, so the hook receives null.
                await PlayerRoundDidStart(null);
                IsStartingRound = false;
                RoundStarted?.Invoke(this, new EventArgs());
            }
            catch (RoundScoringException e)
            {
                OnStartPlayerRoundException(e);
                throw e;
            }
            catch (CompetitionException e)
            {
                OnStartPlayerRoundException(e);
                throw e;
            }
            catch (System.Exception e)
            {
                OnStartPlayerRoundException(e);
                throw new RoundScoringException(RoundScoringError.StartPlayerRound, e);
            }
        }

        public virtual async Task<GolfOutingRoundDetail> EndPlayerRound(bool saveRound)
        {
            if (!await IsScoringRound())
                throw new RoundScoringException(RoundScoringError.NoPlayerRound);

            try
            {
                // The hook runs before anything is fetched or finalized, and an exception from it
                // goes to the handlers below.
                await PlayerRoundWillEnd(saveRound);

                GolfOutingRoundDetail outingRound;

                // Fetches the outing round from the server again, so finalizing and discarding
                // work on current server data instead of the cached copy.
                outingRound = await FetchOutingRoundFromApi();

                var userRoundId = await RoundScoringCache.GetUserRoundId();
                // The user's round is matched by the cached user round id; a null outing round
                // gives null.
                var userRound = outingRound?.PlayerRounds.FirstOrDefault(x => x.PlayerRoundId == userRoundId);

                GolfOutingRoundDetail result = null;

                // Saving first checks the competition, if any, then finalizes the user's round and
                // the guest rounds in the user's tee group.
                if (saveRound)
                {
                    var competition = await RoundScoringCache.GetRoundCompetition();

                    // A failed competition check throws here, before anything is finalized, and
                    // leaves the cache as it was.
                    if (competition != null)
                        await CompetitionRoundWillEnd(competition);

                    result = await FinalizePlayerRounds(outingRound, competition, userRound);
                    // The returned value and the event argument are the same object.
                    RoundFinalized?.Invoke(this, outingRound);
                }
                else
                {
                    // Discarding only removes the user's round from its shared scorecard, and only
                    // when both ids are present. The result stays null.
                    var shareScorecardId = userRound?.SharedScorecardId;
                    var playerRoundId = userRound?.PlayerRoundId;

                    if (playerRoundId != null && shareScorecardId != null)
                    {
                        try
                        {
                            await RoundsService.DeleteSharedScorecardPlayerRoundAsync(shareScorecardId.Value, playerRoundId.Value);
                        }
                        catch (System.Exception)
                        {
                            // all the error handling is done just ignore the error otherwise the flow will be affected
                        }
                    }
                        
                }
                
                // The cache is cleared only on success. When any earlier step throws, the round
                // stays active and ending can be tried again.
                await ClearRoundScoringCache();

                RoundEnded?.Invoke(this, new EventArgs());

                // Null when saveRound is false.
                return result;
            }
            catch (RoundScoringException e)
            {
                OnEndPlayerRoundException(e);
                throw e;
            }
            catch (CompetitionException e)
            {
                OnEndPlayerRoundException(e);
                throw e;
            }
            catch (ScorecardException e)
            {
                OnEndPlayerRoundException(e);
                throw e;
            }
            catch (System.Exception e)
            {
                OnEndPlayerRoundException(e);
                ReportingUtil.ReportException(e, "Exception when attempting to end round");
                throw new RoundScoringException(RoundScoringError.FailedToGetRoundData, e);
            }
        }

        /// <summary>
        /// Separated out to easier return after getting latest data, for situations where holes being played aren't in real time (allows the caller to update before getting latest data).
        /// </summary>
        private async Task<GolfOutingRoundDetail> FetchOutingRoundFromApi()
        {
            // The outing id comes from the first cached player round (0 if there is none) and the
            // round id from the cached outing round. The result is not written to the cache here;
            // callers pass it to SetOutingRound.
            var outingRound = await RoundScoringCache.GetOutingRound();
            var outingId = outingRound?.PlayerRounds?.FirstOrDefault()?.GolfOutingId ?? 0;
            var updatedOutingRound = await Locator.Get<IGolfOutingsService>().GetGolfOutingRound(outingId, outingRound.GolfOutingRoundId);

            return updatedOutingRound;
        }

        /// <summary>
        /// Sends one round edit to the server, then puts the returned round into the cached outing
        /// round in place of the old entry.
        /// </summary>
        public virtual async Task UpdatePlayerRound(UpdatePlayerRound updateRequest)
        {
            // A null request or a null inner Request is rejected with ArgumentException before the
            // active-round check.
            if (updateRequest?.Request == null)
                throw new ArgumentException(nameof(updateRequest));

            if (!await IsScoringRound())
                throw new RoundScoringException(RoundScoringError.NoPlayerRound);

            try
            {
                // The competition id in the request is passed through, and the server returns the
                // updated round.
                var playerRound = await RoundsService.UpdatePlayerRoundAsync(updateRequest.PlayerRoundId,
                    updateRequest.Request, updateRequest.CompetitionId);

                await UpdateRoundAsync(playerRound);
                RoundUpdated?.Invoke(this, new EventArgs());
            }
            catch (RoundScoringException e)
            {
                OnUpdateRoundException(e);
                throw e;
            }
            catch (System.Exception e)
            {
                OnUpdateRoundException(e);
                throw new RoundScoringException(RoundScoringError.UpdatePlayerRound, e);
            }
        }
        
        /// <summary>
        /// Finds the entry with the same PlayerRoundId, removes it and appends the new round, so
        /// the updated round moves to the end of the list. For example, rounds [1, 2, 3] with round
        /// 2 updated become [1, 3, 2]. The list is then written through SetOutingRound. Without an
        /// outing round argument the cached one is used.
        /// </summary>
        protected virtual async Task UpdateRoundAsync(PlayerRoundModel playerRound, GolfOutingRoundDetail outingRound = null)
        {
            if (outingRound == null)
                outingRound = await RoundScoringCache.GetOutingRound();

            var userRound = outingRound?.PlayerRounds?.FirstOrDefault(x => x.PlayerRoundId == playerRound.PlayerRoundId);

            // A round that is not in the outing round is only logged; nothing is written.
            if (userRound == null)
            {
                Console.WriteLine("Tried to update a round that wasn't on the OutingRoundDetail");
                return;
            }

            outingRound?.PlayerRounds?.Remove(userRound);
            outingRound?.PlayerRounds?.Add(playerRound);

            await SetOutingRound(outingRound);
        }

        /// <summary>
        /// Convenience method to remove the user's current guest roundId before navigating back to the player list, which is used by backups (both manual and automatic) to re-create the scorecard.
        /// </summary>
        public virtual async Task RemoveGuestPlayerRound(int playerRoundId, int sharedScorecardId)
        {
			// Runs only while a round is active; otherwise NoPlayerRound is thrown.
			if (!await IsScoringRound())
				throw new RoundScoringException(RoundScoringError.NoPlayerRound);

			try
			{
				// The guest's round is deleted on the server first, and only then is the outing
				// round fetched again to pick up the change.
				await RoundsService.DeleteSharedScorecardPlayerRoundAsync(sharedScorecardId, playerRoundId);
				var outingRound = await RoundScoringCache.GetOutingRound();
				var userRoundId = await RoundScoringCache.GetUserRoundId();
				var userRound = outingRound?.PlayerRounds?.FirstOrDefault(x => x.PlayerRoundId == userRoundId);

                // Calls RefreshPlayerRounds directly, so the 5-second throttle in
                // TryRefreshPlayerRounds does not apply. triggerEvent is false because
                // RoundUpdated is raised on the next line.
                await RefreshPlayerRounds(outingRound, false, userRound);

				RoundUpdated?.Invoke(this, new EventArgs());
			}
			catch (RoundScoringException e)
			{
				OnUpdateRoundException(e);
				throw e;
			}
			catch (System.Exception e)
			{
				OnUpdateRoundException(e);
				throw new RoundScoringException(RoundScoringError.UpdatePlayerRound, e);
			}
		}

        /// <summary>
        /// Submits one hole-score request for each player round id key. A competition round is
        /// checked first, and afterwards the whole outing round is fetched again.
        /// </summary>
        public virtual async Task UpdateRoundScore(HoleScoreRequests holeScoreRequests)
        {
            if (holeScoreRequests == null)
                throw new ArgumentNullException(nameof(holeScoreRequests));

            if (!await IsScoringRound())
                throw new RoundScoringException(RoundScoringError.NoPlayerRound);

            try
            {
                await PlayerRoundScoreWillUpdate();

                // A null competition marks a casual round.
                var competition = await RoundScoringCache.GetRoundCompetition();
                var isCasualRound = competition == null;

                if (!isCasualRound) // If this is a casual play round, there's no need to validate before updating
                {
                    // Reloads and checks the competition and the entry before each score
                    // submission, the same check used when a round ends.
                    await CompetitionRoundScoreWillUpdate(competition);
                }

                var updatedPlayerRounds = new List<PlayerRound>();

                foreach (var kvp in holeScoreRequests)
                {
                    int playerRoundId = kvp.Key;
                    var request = kvp.Value;
                    PlayerRound playerRound = null;
                    try
					{
                        // Requests are sent one at a time, in the order the collection is
                        // enumerated, each with the competition id when there is one.
                        playerRound = await RoundsService.UpdatePlayerRoundHoleScoresAsync(playerRoundId, request,
                        competition?.CompetitionId);
					}
                    catch (System.Exception e)
					{
                        System.Console.WriteLine($"Exception when updating round: {e.Message}\n{e.StackTrace}");
                        // The first failed submission ends the loop, so later entries are not
                        // sent. Earlier ones stay submitted, and the failure goes to the handling
                        // below instead of ScoreUpdated.
                        throw;
					}
                    
                    if (playerRound != null)
                    {
                        updatedPlayerRounds.Add(playerRound);
                    }
                }
                
                // The whole outing round is fetched again after all submissions, so the cache
                // shows the server's state for every player, not only those just submitted.
                var outingRound = await FetchOutingRoundFromApi();
                await SetOutingRound(outingRound);

                // The hook runs before ScoreUpdated, so a subclass has finished its work when
                // listeners react.
                await PlayerRoundScoreDidUpdate();
                ScoreUpdated?.Invoke(this, new EventArgs());

                if (isCasualRound)
                {
                    // Reported only for casual rounds and only after a successful update.
                    AnalyticsFactory.ReportCasualSubmitScore();
                }
            }
            catch (RoundScoringException e)
            {
                OnUpdateRoundScoreException(e);
                throw e;
            }
            catch (CompetitionException e)
            {
                OnUpdateRoundScoreException(e);
                throw e;
            }
            catch (System.Exception e)
            {
                var outingRound = await RoundScoringCache.GetOutingRound();
                var outingContext = await RoundScoringCache.GetGolfOuting();
                var currentPlayer = await Locator.Get<IGolfOutingsService>().GetCurrentUser(outingContext.GolfOutingId);
                if (currentPlayer != null && (currentPlayer.Removed || currentPlayer.Withdrawn))
                {
                    //currentPlayer has been removed, create new outing so they can finish their round as a guest.
                    var scorecardProvider = new RoundGameScorecardProvider(RoundGame);
                    // The user's round is found by matching the player's customer id with the
                    // current user's profile.
                    var round = outingRound.PlayerRounds.FirstOrDefault(round =>
                        round.PlayerCustomerId == currentPlayer?.PlayerCustomerProfile?.CustomerId);
                    await scorecardProvider.CreateOutingFromRoundAsync(round);
                    outingRound = await FetchOutingRoundFromApi();
                    await SetOutingRound(outingRound);
                }
                else
                {
                    OnUpdateRoundScoreException(e);
                    throw new ScorecardException(ScorecardError.ScoreUpdateFailed, e);
                }
            }
        }

        /// <summary>
        /// Resets every cache part to empty (null, 0 or false) at the same time, then drops the
        /// snapshot. IsScoringRound returns false afterwards.
        /// </summary>
        protected virtual async Task ClearRoundScoringCache()
        {
            await Task.WhenAll(
                new List<Task>
                {
                    RoundScoringCache.SetGolfOuting(null),
                    RoundScoringCache.SetOutingRound(null),
                    RoundScoringCache.SetTeeGroups(null),
                    RoundScoringCache.SetUserRoundId(0),
                    RoundScoringCache.SetRoundGolfCourse(null),
                    RoundScoringCache.SetRoundCompetition(null),
                    RoundScoringCache.SetRoundHoleFeatures(null),
                    RoundScoringCache.SetRoundSideGames(null),
                    RoundScoringCache.SetRoundSummaryInit(false)
                });

            RoundGame = null;
        }

        /// <summary>
        /// Writes the outing round to the cache and clears the side games when there is no shared
        /// scorecard. It then nulls the snapshot parts that depend on the outing round, so the next
        /// GetRoundGameFromCache reloads them. Tee groups, competition, course and hole features
        /// are kept.
        /// </summary>
        protected async Task SetOutingRound(GolfOutingRoundDetail outingRoundDetail)
        {
            await RoundScoringCache.SetOutingRound(outingRoundDetail);
            await OnOutingRoundUpdated(outingRoundDetail);

            if (RoundGame != null)
            {
                RoundGame.GolfOutingRound = null;
                RoundGame.UserRoundId = 0;
                RoundGame.GolfOuting = null;
                RoundGame.SideGames = null;
            }
        }

        /// <summary>
        /// Writes the competition and nulls the snapshot's copy. This matters because
        /// GetRoundGameFromCache reloads the competition only when it is null, even with
        /// forceFetch.
        /// </summary>
        protected async Task SetCompetition(CompetitionDetail competition)
        {
            await RoundScoringCache.SetRoundCompetition(competition);

            if (RoundGame != null)
                RoundGame.Competition = null;
        }
        
        /// <summary>
        /// Side games are kept only when the first player round has a shared scorecard id. A null
        /// outing round or an empty list also clears them, both in the cache and in the snapshot.
        /// </summary>
        protected async Task OnOutingRoundUpdated(GolfOutingRoundDetail outingRound)
        {
            if (outingRound?.PlayerRounds?.FirstOrDefault()?.SharedScorecardId == null)
            {
                await RoundScoringCache.SetRoundSideGames(null);

                if (RoundGame != null)
                    RoundGame.SideGames = null;
            }
        }

        /// <summary>
        /// Makes one immediate retry after a failure. A successful retry returns its round. If the
        /// retry also fails, its error is only logged, and ScorecardException FinalizeFailed is
        /// thrown carrying the first error.
        /// </summary>
        protected virtual async Task<PlayerRound> FinalizePlayerRound(PlayerRoundModel playerRound, CompetitionDetail competition)
        {
            try
            {
                return await RoundsService.FinalizePlayerRoundAsync(playerRound.PlayerRoundId,
                competition?.CompetitionId);
            }
            catch (System.Exception e)
            {
				try
				{
                    System.Console.WriteLine("Rerunning finalize call");
                    return await RoundsService.FinalizePlayerRoundAsync(playerRound.PlayerRoundId,
                   competition?.CompetitionId);
				}
				catch (System.Exception resubmitException)
				{
                    System.Console.WriteLine("Rerunning Finalize failed " + resubmitException.Message + "\n" + resubmitException.StackTrace);
                }
				
                throw new ScorecardException(ScorecardError.FinalizeFailed, e);
            }
        }

        /// <summary>
        /// Finalizes the user's round and the guest rounds in the user's tee group
        /// </summary>
        protected virtual async Task<GolfOutingRoundDetail> FinalizePlayerRounds(GolfOutingRoundDetail outingRound,
            CompetitionDetail competition, PlayerRoundModel userRound)
        {
            // Selects rounds in the user's tee group that are either the user's own round or a
            // guest round. For example, tee group 7 with user round 101, guest 102 and registered
            // player 103 finalizes 101 and 102 only.
            var finalizeTasks = outingRound?.PlayerRounds?
                .Where(round => round.GolfOutingRoundTeeGroupId == userRound?.GolfOutingRoundTeeGroupId)
                .Where(x => x.PlayerRoundId.Equals(userRound?.PlayerRoundId) || x.IsGuest())
                .Select(x => FinalizePlayerRound(x, competition));

            // Finalizations run at the same time. If any one fails, the await throws, and the
            // outing round is not updated.
            var updatedPlayerRounds = await Task.WhenAll(finalizeTasks);

            foreach (var playerRound in updatedPlayerRounds)
            {
                // Each finalized round takes the place of its entry in the given outing round
                // object and is written to the cache, one at a time.
                await UpdateRoundAsync(playerRound, outingRound);
            }

            return outingRound;
        }
        
        /// <summary>
        /// Refreshes the outing round from the server, at most once every 5 seconds unless forced.
        /// A throttled call returns the cached round and arranges one delayed retry.
        /// </summary>
        protected virtual async Task<GolfOutingRoundDetail> TryRefreshPlayerRounds(bool force = false, bool triggerEvent = false)
        {
            var outingRound = await RoundScoringCache.GetOutingRound();
            
            // With no cached outing round nothing is fetched or scheduled.
            if (outingRound == null)
                return null;

            // The refresh time is read and written through the cache resolved from Locator.
            var roundScoringCache = Locator.Get<IRoundScoringCache>();

            GolfOutingRoundDetail outingRoundDetail = null;

            DateTime refreshTime = await roundScoringCache.GetRefreshTime();
            var nextFetchInSeconds = 5.0;
            // For example, with the last refresh at t=10s and the time now t=12s, the call is
            // skipped and a retry is scheduled in 3s.
            if (!force
                && refreshTime.AddSeconds(nextFetchInSeconds) > DateTime.UtcNow)
            {
                Console.WriteLine($"OutingRoundDetail refresh cancelled as it's been less than {nextFetchInSeconds} seconds since the last refresh");
                if (!RefreshScheduled)
                    ScheduleOutingRoundRefresh(refreshTime.AddSeconds(nextFetchInSeconds) - DateTime.UtcNow);
                return outingRound;
            }

            var userRoundId = await RoundScoringCache.GetUserRoundId();
            var userRound = outingRound?.PlayerRounds?.FirstOrDefault(round => round.PlayerRoundId == userRoundId);
            try
            {
                // The refresh time is stamped only after RefreshPlayerRounds completes without
                // throwing.
                await Task.Run(async () =>
                {
                    outingRoundDetail = await RefreshPlayerRounds(outingRound, triggerEvent, userRound);
                    roundScoringCache.SetRefreshTime();
                });
            }
            catch (TaskCanceledException)
            {
                // We expect this if we're doing a scheduled refresh because we'll stop the request as a player may have
                // updated their scores and we shouldn't wait for the current request to complete before updating.
            }

            // Null when RefreshPlayerRounds skipped the fetch, fetched nothing or was cancelled.
            // The throttled path returns the cached round instead.
            return outingRoundDetail;
        }

        /// <summary>
        /// Waits for the rest of the throttle window, then tries a non-forced refresh without
        /// RoundUpdated. That refresh can be throttled again if another refresh happened during the
        /// wait.
        /// </summary>
        protected virtual async Task ScheduleOutingRoundRefresh(TimeSpan delay)
        {
            RefreshScheduled = true;
            await Task.Delay(delay);
            await TryRefreshPlayerRounds(false, false);
            RefreshScheduled = false;
        }

        public virtual async Task UpdateSharedScorecardId(int sharedScorecardId)
        {
            // A shared scorecard id of 0 is ignored.
            if (sharedScorecardId != 0)
            {
                var outingRound = await RoundScoringCache.GetOutingRound();
                var userRoundId = await RoundScoringCache.GetUserRoundId();
                var userRound = outingRound?.PlayerRounds?.FirstOrDefault(x => x.PlayerRoundId == userRoundId);


                if (userRound != null)
                {
                    // Sets the id on the user's round object inside the cached outing round.
                    userRound.SharedScorecardId = sharedScorecardId;

                    //workaround -  the player rounds list contains a copy of the user round and the sessioned version could be referencing 
                    //that workaround to make sure that user round is reset with the right sharedScorecardId value - so when we delete it and recreate the sharedScorecardId - we can refetch
                    await RoundScoringCache.SetUserRoundId(userRoundId);

                }
            }
        }

        /// <summary>
        /// Fetches the outing round using the user's outing id and the given round id. It writes
        /// the result through SetOutingRound and can raise RoundUpdated.
        /// </summary>
        protected virtual async Task<GolfOutingRoundDetail> RefreshPlayerRounds(
            GolfOutingRoundDetail outingRound, bool triggerEvent, PlayerRoundModel userPlayerRound)
        {
            var outingID = userPlayerRound?.GolfOutingId ?? 0;

            // With no user round, or an outing round id of 0, nothing is fetched and null is
            // returned.
            if (outingID == 0 || outingRound?.GolfOutingRoundId == 0)
                return null;

            GolfOutingRoundDetail outingRoundDetail = null;
            try
            {
                outingRoundDetail = await Locator.Get<IGolfOutingsService>()
                            .GetGolfOutingRound(outingID, outingRound.GolfOutingRoundId);
            }
            catch (ApiException badRequestException)
            {
                //get user and check removed or withdrawn
                var currentPlayer = await Locator.Get<IGolfOutingsService>().GetCurrentUser(outingID);

                if (currentPlayer!=null && (currentPlayer.Removed || currentPlayer.Withdrawn))
                {
                    //currentPlayer has been removed, create new outing so they can finish their round as a guest.
                    var scorecardProvider = new RoundGameScorecardProvider(RoundGame);
                    var round = outingRound.PlayerRounds.FirstOrDefault(round =>
                        round.PlayerCustomerId == currentPlayer?.PlayerCustomerProfile?.CustomerId);
                    await scorecardProvider.CreateOutingFromRoundAsync(round);
                }
                else
                {
                    ReportingUtil.ReportException(badRequestException,
                        "Failed to fetch outing round for round user was not removed from");
                    throw badRequestException;
                }
            }

            // The cache is written and the event raised only when the fetch returned an outing
            // round.
            if (outingRoundDetail != null)
            {
                await SetOutingRound(outingRoundDetail);

                if (triggerEvent)
                    RoundUpdated?.Invoke(this, new EventArgs());
            }

            return outingRoundDetail;
        }

        /// <summary>
        /// Bundles the competition, fetched again from the server, with the user's entry. Any
        /// failure, including a null competition, becomes CompetitionException
        /// FailedToGetCompetitionRoundStatus.
        /// </summary>
        protected virtual async Task<CompetitionInfo> GetCompetitionInfo(CompetitionDetail competition)
        {
            var competitionInfo = new CompetitionInfo();

            try
            {
                // The division id comes from the passed competition's default division (0 if there
                // is none), before the variable is replaced by the fetched detail.
                var divisionId = competition?.GetDefaultDivision()?.DivisionId ?? 0;
                competition = await CompetitionsService.GetCompetitionDetailAsync(competition.CompetitionId);
                competitionInfo.Competition = competition;
                competitionInfo.DivisionEntry =
                    await EntriesService.GetMyCompetitionEntryAsync(competition, divisionId);
            }
            catch (System.Exception e)
            {
                throw new CompetitionException(CompetitionError.FailedToGetCompetitionRoundStatus, e);
            }

            return competitionInfo;
        }

        /// <summary>
        /// Throws ScoringNotPermitted when the competition no longer accepts submissions. It throws
        /// FailedToGetCompetitionRoundStatus when the entry is missing, disqualified or withdrawn.
        /// A null competition skips the first check.
        /// </summary>
        protected virtual void ValidateCompetitionInfo(CompetitionInfo competitionInfo)
        {
            var competition = competitionInfo.Competition;
            var divisionEntry = competitionInfo.DivisionEntry;

            // This should always be true, but just incase after user leaves the competition from another device
            // we want to be able to end the round so they're not stuck
            if (competition != null && !competition.IsAcceptingSubmissions())
            {
                throw new CompetitionException(CompetitionError.ScoringNotPermitted);
            }

            // This isn't terribly likely since the DivisionEntry is selected based on user input
            if (divisionEntry == null || divisionEntry.IsDisqualified || divisionEntry.IsWithdrawn)
            {
                throw new CompetitionException(CompetitionError.FailedToGetCompetitionRoundStatus);
            }
        }

        /// <summary>
        /// Checks the competition selected during setup without fetching it again: it must have
        /// started, must not have ended, and must have a default division. It runs synchronously
        /// and returns a completed task.
        /// </summary>
        protected virtual Task CompetitionRoundWillStart(IRoundSetupService roundSetupService)
        {
            var competition = roundSetupService.SelectedCompetition;

            // This should never happen since competitions should be selectable before competition.StartTime, but just in case
            if (!competition.HasStarted())
            {
                throw new CompetitionException(CompetitionError.NotYetStarted);
            }

            // This shouldn't happen, but if something goes weird, we'll error vs. just waiting to send the user round
            if (competition.HasEnded())
            {
                throw new CompetitionException(CompetitionError.AlreadyEnded);
            }

            // Just a sanity check before we starting sending scores that we have a valid entry to send to
            if (competition.GetDefaultDivision() == null)
            {
                throw new CompetitionException(CompetitionError.InvalidEntry);
            }

            return Task.CompletedTask;
        }

        protected virtual async Task CompetitionRoundWillEnd(CompetitionDetail competition)
        {
            ValidateCompetitionInfo(await GetCompetitionInfo(competition));
        }

        /// <summary>
        /// Score updates reuse the end-of-round check, so each submission in a competition round
        /// fetches the competition and the entry again.
        /// </summary>
        protected virtual Task CompetitionRoundScoreWillUpdate(CompetitionDetail competition)
            => CompetitionRoundWillEnd(competition);

        /// <summary>
        /// Extension points with empty defaults; each is awaited at the matching step of start, end
        /// or score update.
        /// </summary>
        protected virtual Task PlayerRoundDidStart(IRoundSetupService roundSetupService)
            => Task.CompletedTask;

        protected virtual Task PlayerRoundWillEnd(bool saveRound)
            => Task.CompletedTask;

        protected virtual Task PlayerRoundScoreWillUpdate()
            => Task.CompletedTask;

        protected virtual Task PlayerRoundScoreDidUpdate()
            => Task.CompletedTask;

        /// <summary>
        /// Called with the caught exception before the public method rethrows or wraps it; empty by
        /// default.
        /// </summary>
        protected virtual void OnStartPlayerRoundException(Exception e)
        {
        }

        protected virtual void OnEndPlayerRoundException(Exception e)
        {
        }

        protected virtual void OnUpdateRoundException(Exception e)
        {
        }

        protected virtual void OnUpdateRoundScoreException(Exception e)
        {
        }
        
        /// <summary>
        /// Pairs the competition detail fetched again from the server with the user's division
        /// entry, so ValidateCompetitionInfo can check both together.
        /// </summary>
        protected struct CompetitionInfo
        {
            public CompetitionDetail Competition { get; set; }
            public CompetitionDivisionEntry DivisionEntry { get; set; }
        }
    }
}
