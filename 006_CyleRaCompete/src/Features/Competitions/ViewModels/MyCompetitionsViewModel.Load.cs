/*
 * Builds the rows for a user's competitions screen and hands them to the view manager on the UI
 * thread. A full load first fetches the user profile and the first pages of current-or-future and
 * past-or-completed competitions together. Each section keeps its own page counter: a full load
 * resets both to 1, and the load-more methods advance one and append that page's rows. A load-more
 * row is added only when a page comes back full, and an empty next page tells the view to remove
 * it. Load-more reuses the profile stored by the last full load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Competitions.ViewModels;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Features.Competitions.Util;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using Cylera.Mobile.Services.Authentication.Models;

namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class MyCompetitionsViewModel : BaseViewModel
{
    /// <summary>
    /// Profile from the last successful full load, reused when building rows for later load-more
    /// pages.
    /// </summary>
    private UserProfile user;

    #region Dependency Injection

    protected IMyCompetitionsViewManager ViewManager { get; set; }
    ICompetitionLookupService CompetitionLookupService { get; set; }
    Cylera.Mobile.Services.AuthenticationService.IAuthenticationService AuthenticationService { get; set; }

    #endregion

    /// <summary>
    /// 1-based page numbers for the two sections. Load resets both to 1, and each load-more
    /// increments its own before fetching.
    /// </summary>
    private int myCompetitionCurrentPage = 1;
    private int pastCompetitionsCurrentPage = 1;
    /// <summary>
    /// Page size for every query, also used to guess whether another page exists: a page of exactly
    /// 20 gets a load-more row.
    /// </summary>
    private int itemsXPage = 20;

    protected readonly string defaulCourseImage = CompetitionUtil.DefaulCourseImage;

    public MyCompetitionsViewModel(IMyCompetitionsViewManager viewManager, ICompetitionLookupService competitionLookupService, Cylera.Mobile.Services.AuthenticationService.IAuthenticationService authenticationService)
		: base(viewManager)
    {
        // Every dependency is required; a null argument throws here at construction.
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
        CompetitionLookupService = competitionLookupService ?? throw new ArgumentNullException(nameof(competitionLookupService));
        AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
    }

    public void Initialize()
    {
	    
    }
    public void Load()
    {
        // Fire-and-forget: LoadAsync runs on a thread-pool thread and this returns at once.
        // Failures are reported through HandleError inside LoadAsync, not to the caller.
        Task.Run(LoadAsync);
    }

    protected virtual async Task LoadAsync()
    {
        IsLoading = true;
        try
        {
            // A full load restarts paging, so later load-more calls continue from page 2.
            myCompetitionCurrentPage = 1;
            pastCompetitionsCurrentPage = 1;
            var result = new List<BaseCompetitionHomeItem>();
            // The same spacer instance is added at the top and again after the active section.
            var space = new CompetitionHomeSpaceItem();
            result.Add(space);

            // All three requests start before any await so they run at the same time.
            var userTask = AuthenticationService.GetUserProfileAsync(false);
            var currentCompetitionsTask = CompetitionLookupService.GetMyCompetitionsAsync(new CompetitionLookupQuery() {
                Page = myCompetitionCurrentPage,
                RecordsPerPage = itemsXPage,
                Scope = CompetitionScope.CurrentOrFuture,
                EntriesToFetch = 5
            });
            var pastCompetitionsTask = CompetitionLookupService.GetMyCompetitionsAsync(new CompetitionLookupQuery() {
                Page = pastCompetitionsCurrentPage,
                RecordsPerPage = itemsXPage,
                Scope = CompetitionScope.PastOrCompleted
            });

            // If any of the three tasks faults, awaiting WhenAll rethrows and the catch below
            // reports it, so no partial list is shown.
            await Task.WhenAll(userTask, currentCompetitionsTask, pastCompetitionsTask);

            if (userTask.Success())
            {
                user = userTask.Result;
            }
            // The field keeps the profile from an earlier load when this attempt yields none, so
            // this branch runs only if no profile has ever been stored.
            if(user == null)
            {
                HandleError(userTask.Exception);
                IsLoading = false;
                return;
            }

            // The whole active section, spacer included, is left out when there are no current
            // competitions; a null result counts as empty.
            if (currentCompetitionsTask.Result?.Count > 0)
            {
                var items = BuildOwnCompetitionsItems(currentCompetitionsTask.Result, user);
                
                // Example: 20 competitions give 20 rows plus a load-more row, while 19 means the
                // last page, so none is added.
                if (items.Count == itemsXPage) items.Add(new BaseCompetitionLoadMoreItem());

                var ownCompetitions = new CompetitionHomeItem
                {
                    Title = TextResource.MyCompetitionActiveTitle,
                    Competitions = items,
                    IsMyComp = true,
                    ShowArrow = false
                };
                result.Add(ownCompetitions);
                result.Add(space);
            }

            // The past title is always shown. Its own rows or an empty-list message follow it.
            var pastTitle = new CompetitionTitleItem {
                Title = TextResource.MyCompetitionPastTitle,
            };
            result.Add(pastTitle);

            if (pastCompetitionsTask.Result?.Count > 0)
            {
                var pastCompetitions = BuildPastCompetitions(pastCompetitionsTask.Result, user);
                // Past rows go straight into the top-level list, while active rows are nested
                // inside one CompetitionHomeItem. That is why this section uses
                // CompetitionLoadMoreItem instead of BaseCompetitionLoadMoreItem.
                result.AddRange(pastCompetitions);

                if (pastCompetitions.Count == itemsXPage)
                    result.Add(new CompetitionLoadMoreItem());
            }
            else
            {
                var emptyItem = new CompetitionEmptyListItem
                {
                    Message = TextResource.MyCompetitionPastEmptyMessage,
                };
                result.Add(emptyItem);
            }

            // This method runs on a background task, so the view manager is only reached through
            // the UI thread.
            RunOnUiThread(() =>
            {
                ViewManager.CompetitionsResponse(result);
            });
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }
        // Reached after success or after a caught error. The early return above clears IsLoading
        // on its own.
        IsLoading = false;
    }

    /// <summary>
    /// Maps each competition, in input order, to a past row. Rank is left empty, the status shows
    /// the competition status name, and tapping the row opens the competition detail.
    /// </summary>
    protected virtual List<PastCompetitionItem> BuildPastCompetitions(List<CompetitionDetail> competitionDetails, UserProfile user) 
    {
        var result = new List<PastCompetitionItem>();
        foreach (var competition in competitionDetails)
        {
            var defaultCourse = competition.GetDefaultCourse();
            var defaultDivision = competition.GetDefaultDivision();
            var currentUserEntry = competition.CurrentUserEntry(defaultDivision.DivisionId, user.Guid);

            
            var address = "";
            // Builds "Municipality, StateProvince". string.Join treats a null part as empty but
            // keeps the separator, so a missing state gives "Town, ".
            if (defaultCourse?.Address != null)
            {
                address = string.Join(", ",
                    defaultCourse?.Address?.Municipality,
                    defaultCourse?.Address?.StateProvince
                );
            }

            var item = new PastCompetitionItem
            {
                CompetitionName = competition.Title,
                CourseName = defaultCourse?.CourseName ?? string.Empty,
                Address = address,
                ImageUrl = competition.IsVirtual() 
                ? defaulCourseImage 
                : (defaultCourse?.GolfFacilityImageMedium ?? defaulCourseImage),
                Status = competition.CompetitionStatus.GetName(),
                Rank = string.Empty,
                ShowCompetitionAction = () => {
                    // Each foreach iteration captures its own competition, so each row opens its
                    // own detail.
                    ShowCompetitionDetail(competition.CompetitionId);
                }
            };

            result.Add(item);
        }
        
        return result;
    }

    /// <summary>
    /// Builds the rows inside the active section, one per competition in input order. Each row's
    /// button text and action depend on whether the user hosts the competition.
    /// </summary>
    protected virtual List<BaseCompetitionItem> BuildOwnCompetitionsItems(List<CompetitionDetail> competitionDetails, UserProfile user)
    {
        var result = new List<BaseCompetitionItem>();
        foreach (var competition in competitionDetails)
        {
            var defaultCourse = competition.GetDefaultCourse();
            var defaultDivision = competition.GetDefaultDivision();
            var currentUserEntry = competition.CurrentUserEntry(defaultDivision.DivisionId, user.Guid);
            
            // Hosting means the user created the competition, and it selects the button branch
            // below.
            var hosting = competition.IsCreatedBy(user?.Guid);
            var isClosed = competition.HasEnded();
            var hasStarted = competition.HasStarted();

            var startTime = competition.GetStartTime();
            var endTime = competition.GetEndTime();
            // Only the end date carries the year. Month abbreviations follow the current culture
            // of the thread formatting them.
            var datesPattern = $"{startTime:MMM dd} - {endTime:MMM dd, yyyy}";
            
            var competitionDetailItem = new OwnCompetitionItem
            {
                CourseImageUrl = competition.IsVirtual()
                                    ? defaulCourseImage
                                    : (defaultCourse?.GolfFacilityImageMedium ?? defaulCourseImage),
                CompetitionName = competition.Title,
                Hosting = hosting,
                CourseName = competition.IsVirtual() ? "Virtual" : competition.GetDefaultCourse()?.CourseDisplayName,
                CompetitionLogoUrl = competition.SponsorshipCampaign?.LogoUrl,
                Dates = datesPattern,
                ActiveEntries = competition.GetDefaultDivision()?.ActiveEntries ?? 0,
                Action = () =>
                {
                    ShowCompetitionDetail(competition.CompetitionId);
                }
            };

            // Only a host of a competition that has ended and that they may close gets the
            // review-and-close button. Every other case gets view-detail, and all three branches
            // mark the button as primary.
            if (hosting)
            {
                if(competition.IsCloseableBy(user?.Guid) && competition.HasEnded())
                {
                    competitionDetailItem.ButtonActionText = TextResource.ReviewAndCloseAction;
                    competitionDetailItem.ButtonAction = () =>
                    {
                        ShowCloseCompetition(competition.CompetitionId);
                    };
                    competitionDetailItem.PrimaryButtonAction = true;
                }
                else
                {
                    competitionDetailItem.ButtonActionText = TextResource.ViewDetailAction;
                    competitionDetailItem.ButtonAction = () =>
                    {
                        ShowCompetitionDetail(competition.CompetitionId);
                    };
                    competitionDetailItem.PrimaryButtonAction = true;
                }
            }
            else
            {
                competitionDetailItem.ButtonActionText = TextResource.ViewDetailAction;
                competitionDetailItem.ButtonAction = () =>
                {
                    ShowCompetitionDetail(competition.CompetitionId);
                };
                competitionDetailItem.PrimaryButtonAction = true;
            }

            result.Add(competitionDetailItem);
        }
        
        return result;
    }

    public void LoadMoreMyCompetition()
    {
        // The page is advanced before the fetch starts, so two quick calls request two consecutive
        // pages.
        myCompetitionCurrentPage++;
        Task.Run(LoadMoreMyCompetitionAsync);
    }
    protected virtual async Task LoadMoreMyCompetitionAsync()
    {
        IsLoading = true;
        try
        {
            var currentCompetitionsTask = await CompetitionLookupService.GetMyCompetitionsAsync(new CompetitionLookupQuery() {
                Page = myCompetitionCurrentPage,
                RecordsPerPage = itemsXPage,
                Scope = CompetitionScope.CurrentOrFuture,
                EntriesToFetch = 5
            });
            
            // A non-empty page is appended. An empty or null page means there is no more data, so
            // the view drops its load-more row.
            if (currentCompetitionsTask?.Count > 0)
            {
                var result = new List<BaseCompetitionItem>();
                var items = BuildOwnCompetitionsItems(currentCompetitionsTask, user);
                result.AddRange(items);

                // Tests the fetched count, which equals the row count before the load-more row is
                // added.
                if (currentCompetitionsTask.Count == itemsXPage) 
                    result.Add(new BaseCompetitionLoadMoreItem());

                RunOnUiThread(() =>
                {
                    ViewManager.LoadMoreMyCompetitionResponse(result);
                });
            }else
                RunOnUiThread(ViewManager.RemoveLoadMoreMyCompetition);
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }
        IsLoading = false;
    }

    public void LoadMorePastCompetition()
    {
        // Same paging rule as the active section, applied to the past counter.
        pastCompetitionsCurrentPage++;
        Task.Run(LoadMorePastCompetitionAsync);
    }
    protected virtual async Task LoadMorePastCompetitionAsync()
    {
        IsLoading = true;
        try
        {
            var pastCompetitionsTask = await CompetitionLookupService.GetMyCompetitionsAsync(new CompetitionLookupQuery() {
                Page = pastCompetitionsCurrentPage,
                RecordsPerPage = itemsXPage,
                Scope = CompetitionScope.PastOrCompleted
            });


            if (pastCompetitionsTask?.Count > 0)
            {
                // Rows are typed as home items because past rows sit directly in the top-level
                // list that LoadAsync built.
                var result = new List<BaseCompetitionHomeItem>();
                var items = BuildPastCompetitions(pastCompetitionsTask, user);
                result.AddRange(items);

                if (pastCompetitionsTask.Count == itemsXPage) 
                    result.Add(new CompetitionLoadMoreItem());

                RunOnUiThread(() =>
                {
                    ViewManager.LoadMorePastCompetitionResponse(result);
                });
            }else
                RunOnUiThread(ViewManager.RemoveLoadMorePastCompetition);
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }
        IsLoading = false;
    }
    
    protected virtual void ShowCloseCompetition(long competitionId)
    {
        // Navigation helpers switch to the UI thread, so row actions can call them from any
        // thread.
        RunOnUiThread(() =>
        {
            ViewManager.ShowCloseCompetition(competitionId);
        });
    }
    protected void StartOrResumeRound(CompetitionMetadata competitionDetails)
    {
        // Round starting is left to RoundStartUtil, which is given this view manager.
        RoundStartUtil.TryStartRound(ViewManager, competitionDetails);
    }

    protected virtual void ShowCompetitionDetail(int competitionId)
    {
        RunOnUiThread(() =>
        {
            ViewManager.ShowCompetitionDetail(competitionId);
        });
    }

    protected virtual void ShowLeaderboard(int competitionId)
    {
        // Same UI-thread hop as the other navigation helpers, here opening the leaderboard.
        RunOnUiThread(() =>
        {
            ViewManager.ShowLeaderboard(competitionId);
        });
    }
}
