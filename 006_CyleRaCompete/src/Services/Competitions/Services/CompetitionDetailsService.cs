/*
 * Builds a competition's detail view by fetching the course, the user's own entry, the division
 * score summaries and a first page of other entries at the same time, then packing them with the
 * competition's default round and division into a CompetitionMetadata. The id and search-code
 * overloads look the competition up and hand it to the CompetitionDetail overload, so all three
 * share one assembly path. The class also sets the date window and status for the
 * created-or-joined query from the lookup scope. It combines a series of per-customer permission
 * checks into one CompetitionAction value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Services;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using Refit;

namespace CyleRa.Compete.Services.Competitions.Services
{
    /// <summary>
    /// Extends CompetitionsService, which receives the API client and auth service; AuthService and
    /// the competition lookups used below come from that base.
    /// </summary>
    public class CompetitionDetailsService : CompetitionsService, ICompetitionDetailsService
    {
        protected IGolfCoursesService CoursesService { get; }
        protected IPlayerRoundsService RoundsService { get; }
        protected ICompetitionEntriesService EntriesService { get; }
        protected ICompetitionDivisionsService DivisionsService { get; }

        public CompetitionDetailsService(
            ICompetitionsApi competitionsApi,
            IAuthenticationService authService,
            IGolfCoursesService coursesService,
            IPlayerRoundsService roundsService,
            ICompetitionEntriesService entriesService,
            ICompetitionDivisionsService divisionsService) 
            : base(competitionsApi, authService)
        {
            // Each dependency is required, so a null argument fails construction at once instead
            // of at first use.
            CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
            RoundsService = roundsService ?? throw new ArgumentNullException(nameof(roundsService));
            EntriesService = entriesService ?? throw new ArgumentNullException(nameof(entriesService));
            DivisionsService = divisionsService ?? throw new ArgumentNullException(nameof(divisionsService));
        }

        /// <summary>
        /// A lookup that finds nothing raises CompetitionNotFoundException, so the id and code
        /// overloads return metadata or throw.
        /// </summary>
        public async Task<CompetitionMetadata> GetCompetitionDetailsAsync(
            int competitionId, bool expandDivisionSummary = false, int? entriesToFetch = null)
        {
            var competition = await GetCompetitionDetailAsync(competitionId);
            if (competition == null)
            {
                throw new CompetitionNotFoundException();
            }

            return await GetCompetitionDetailsAsync(competition, expandDivisionSummary, entriesToFetch);
        }
        
        public async Task<CompetitionMetadata> GetCompetitionDetailsAsync(
            string searchCode, bool expandDivisionSummary = false, int? entriesToFetch = null)
        {
            var competition = await GetCompetitionDetailAsync(searchCode);
            if (competition == null)
            {
                throw new CompetitionNotFoundException();
            }

            return await GetCompetitionDetailsAsync(competition, expandDivisionSummary, entriesToFetch);
        }

        /// <summary>
        /// The default round and division must exist, or their exceptions are thrown before any
        /// request starts; the course is optional and may stay null.
        /// </summary>
        public async Task<CompetitionMetadata> GetCompetitionDetailsAsync(
            CompetitionDetail competition, bool expandDivisionSummary = false, int? entriesToFetch = null)
        {
            if (competition == null)
            {
                throw new ArgumentNullException(nameof(competition));
            }

            var round = competition.GetDefaultRound()
                        ?? throw new CompetitionRoundNullException();

            var division = competition.GetDefaultDivision()
                           ?? throw new CompetitionDivisionNullException();

            var golfCourseId = competition
                .GetDefaultCourse()?
                .CourseId;

            // Each optional fetch either starts now or becomes an already completed null task, so
            // the single WhenAll below can await all four the same way.
            var golfCourseTask = golfCourseId != null
                ? CoursesService.GetGolfCourseDetailAsync(golfCourseId.Value, false)
                : Task.FromResult((GolfCourseDetail)null);

            // The sign-in check is awaited before the other tasks are created, because it decides
            // whether the user's own entry is requested; the course request is already running
            // during this wait.
            var isAuthorized = await AuthService.IsAuthenticated();

            var divisionEntryTask = isAuthorized
                ? EntriesService.GetMyCompetitionEntryAsync(competition, division.DivisionId)
                : Task.FromResult((CompetitionDivisionEntry)null);

            var divisionSummaryTask = expandDivisionSummary
                ? DivisionsService.GetDivisionScoreSummariesAsync(competition.CompetitionId)
                : Task.FromResult((IList<CompetitionDivisionScoreSummary>)null);

            // GetValueOrDefault turns a null count into 0, so null, 0 or a negative count skips
            // the fetch; for example, entriesToFetch 5 requests page 1 with 5 entries of the
            // default division.
            var otherEntriesTask = entriesToFetch.GetValueOrDefault() > 0 
                ? EntriesService.GetAllCompetitionEntriesAsync(competition.CompetitionId,
                    division.DivisionId, 1, entriesToFetch.Value, null, null)
                : Task.FromResult((PagingResult<CompetitionDivisionEntry>)null);

            // The requests overlap; if any task faults, awaiting WhenAll throws and no metadata is
            // built.
            await Task.WhenAll(golfCourseTask,
                divisionEntryTask,
                divisionSummaryTask,
                otherEntriesTask);
   
            // Reading Result does not block here, because every task has already completed.
            var golfCourse = golfCourseTask.Result;
            var divisionEntry = divisionEntryTask.Result;
            // A player round is only looked up when the user has an entry, so a signed-out user
            // gets null for both.
            var currentPlayerRound = divisionEntry?.GetDefaultPlayerRound();
            var otherEntries = otherEntriesTask.Result;
            // The summaries list can cover several divisions, so only the default division's entry
            // is kept; the value is null when summaries were not requested or none match.
            var divisionSummary = divisionSummaryTask.Result?.FirstOrDefault(
                x => x.DivisionId == division.DivisionId);

            return new CompetitionMetadata
            {
                Competition = competition,
                GolfCourse = golfCourse,
                Round = round,
                Division = division,
                DivisionSummary = divisionSummary,
                CurrentUserEntry = divisionEntry,
                CurrentUserPlayerRound = currentPlayerRound,
                OtherEntries = otherEntries?.Items
            };
        }
        
        /// <summary>
        /// Current or future scope asks for open competitions from a year back (those still running)
        /// to a year ahead; past or completed scope asks for completed competitions of the last
        /// year up to today.
        /// </summary>
        public Task<PagingResult<CompetitionDetail>> GetMyHostedCompetitionsUsageAllAsync(CompetitionLookupQuery lookupQuery)
        {
            if (lookupQuery == null)
            {
                throw new ArgumentNullException(nameof(lookupQuery));
            }

            // Both windows start one year before now. Past or completed scope ends at now and asks
            // for Completed; every other scope ends one year ahead and asks for Open.
            var now = DateTime.UtcNow;
            return lookupQuery.Scope == CompetitionScope.PastOrCompleted
                ? GetCreatedOrJoinedCompetitions(lookupQuery.Page, lookupQuery.RecordsPerPage,
                    now.AddYears(-1), now, new[] { CompetitionStatus.Completed })
                : GetCreatedOrJoinedCompetitions(lookupQuery.Page, lookupQuery.RecordsPerPage,
                    now.AddYears(-1), now.AddYears(1), new[] { CompetitionStatus.Open });
        }

        /// <summary>
        /// Returns an already completed task. Each check that passes ORs its flag into the result,
        /// so several actions can be set together, and None means no check passed.
        /// </summary>
        public Task<CompetitionAction> GetAvailableActions(CompetitionMetadata competitionDetails, string customerId)
        {
            if (competitionDetails == null)
            {
                throw new ArgumentNullException(nameof(competitionDetails));
            }

            if (customerId == null)
            {
                throw new ArgumentNullException(nameof(customerId));
            }

            // Both parts must be present before any permission check runs, so incomplete metadata
            // is rejected early with an ArgumentException.
            if (competitionDetails.Competition == null || competitionDetails.Division == null)
            {
                throw new ArgumentException(nameof(competitionDetails));
            }

            var action = CompetitionAction.None;
            var competition = competitionDetails.Competition;
            
            // Join, Leave, Close, StartRound and ResumeRound are checked on the whole metadata,
            // while Edit, RemoveEntry, Cancel and Share are checked on the competition alone.
            if (competitionDetails.IsJoinableBy(customerId))
            {
                action |= CompetitionAction.Join;
            }

            if (competitionDetails.IsLeaveableBy(customerId))
            {
                action |= CompetitionAction.Leave;
            }

            if (competition.IsEditableBy(customerId))
            {
                action |= CompetitionAction.Edit;
            }

            if (competition.IsEntryRevokableBy(customerId))
            {
                action |= CompetitionAction.RemoveEntry;
            }

            if (competition.IsCancelableBy(customerId))
            {
                action |= CompetitionAction.Cancel;
            }

            if (competitionDetails.IsCloseableBy(customerId))
            {
                action |= CompetitionAction.Close;
            }
            
            if (competition.IsShareableBy(customerId))
            {
                action |= CompetitionAction.Share;
            }
            
            if (competitionDetails.CanStartRound(customerId))
            {
                action |= CompetitionAction.StartRound;
            }

            if (competitionDetails.CanResumeRound(customerId))
            {
                action |= CompetitionAction.ResumeRound;
            }

            return Task.FromResult(action);
        }
    }
}
