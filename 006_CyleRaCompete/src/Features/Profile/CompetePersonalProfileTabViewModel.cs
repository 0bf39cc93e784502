/*
 * Loads a player's most recent rounds and a round-statistics summary in parallel, then hands both
 * to the view manager on the UI thread. Load starts LoadAsync on a background task without
 * awaiting it. LoadAsync drives the base class IsLoading flag, so the progress indicator shows
 * while both requests are in flight.
 */
#nullable enable

#region Using Directives

using CyleRa.Compete.Base.ViewModels;

using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using CyleRa.Compete.Services.GraphApi.Interfaces;

using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

#endregion

namespace CyleRa.Compete.Features.Profile;

public class CompetePersonalProfileTabViewModel : BaseViewModel
{
    #region Public Properties

    /// <summary>
    /// Page size for the recent-rounds request. It is read when LoadAsync starts, so a change
    /// applies to the next load.
    /// </summary>
    public int MaxRecentScoresLoaded { get; set; } = 5;

    #endregion

    #region Private Properties

    private ICompetePersonalProfileTabViewManager ViewManager { get; set; }

    private IPlayerRoundsService RoundsService { get; }

    private IPlayerRoundStatsService StatsService { get; }

    #endregion

    #region Constructor

    public CompetePersonalProfileTabViewModel(
        ICompetePersonalProfileTabViewManager viewManager,
        IPlayerRoundsService roundsService,
        IPlayerRoundStatsService statsService)
        : base(viewManager)
    {
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
        RoundsService = roundsService ?? throw new ArgumentNullException(nameof(roundsService));
        StatsService = statsService ?? throw new ArgumentNullException(nameof(statsService));
    }

    #endregion

    #region Public Methods

    public void Initialize() { }

    public void Load(bool forceFetch = false)
    {
        Task.Run(() => LoadAsync(forceFetch));
    }

    #endregion

    #region Protected Methods

    protected async Task LoadAsync(bool forceFetch = false)
    {
        try
        {
            IsLoading = true;

            var roundsTask = RoundsService.GetPlayerRoundsAsync(
                1,
                MaxRecentScoresLoaded,
                true);

            var statsTask = StatsService.GetPlayerRoundStatisticsAsync(18);

            // Both requests run concurrently. If either faults, WhenAll throws and the catch below
            // reports it through HandleError, so the view manager gets no partial data.
            await Task.WhenAll(roundsTask, statsTask);
            // Both tasks have completed by this point, so reading Result does not block.
            var statsSummary = statsTask.Result;

            // Rounds are sorted oldest tee time first, whatever order the service returns them in.
            var recentRounds = roundsTask.Result?.Items?.OrderBy(x => x.TeeTimeUtc)?.ToList()!;

            RunOnUiThread(() =>
            {
                ViewManager.LoadScoringData(statsSummary, recentRounds);
            });
        }
        catch (Exception error)
        {
            HandleError(error);
        }

        // After a failure, HandleError has already cleared IsLoading, and the setter ignores an
        // unchanged value, so LoadingComplete fires once per load.
        IsLoading = false;
    }

    #endregion
}
