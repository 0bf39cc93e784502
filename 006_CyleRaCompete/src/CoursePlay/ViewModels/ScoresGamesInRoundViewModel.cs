/*
 * In-round version of the scores-and-games view model. It pulls the current RoundGame from the
 * round scoring service, keeps the confirmation and post-score buttons hidden, and reloads when
 * the service raises RoundUpdated. An update that arrives during a load is only flagged in
 * RefreshScheduled and is replayed when LoadingComplete fires. After a load it may open a round
 * summary sheet or a quick join sheet, at most once per round game.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewModels;

public class ScoresGamesInRoundViewModel : BaseScoresGamesViewModel
{
    protected IRoundScoringService RoundScoringService { get; set; }
    protected IRoundGameManager RoundGameManager { get; set; }
    protected RoundGame RoundGame { get; set; }


    public ScoresGamesInRoundViewModel(IRoundSummarySetupPresenter viewManager,
                                       IRoundScoringService roundScoringService,
                                       IRoundGameManager roundGameManager) : base(viewManager)
    {
        RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
        RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
        // Removing the handler before adding it keeps a single subscription for each handler.
        // Dispose removes both handlers.
        RoundScoringService.RoundUpdated -= OnRoundUpdated;
        RoundScoringService.RoundUpdated += OnRoundUpdated;

        LoadingComplete -= OnLoadingCompleted;
        LoadingComplete += OnLoadingCompleted;
    }

    public override void Dispose()
    {
        base.Dispose();
        RoundScoringService.RoundUpdated -= OnRoundUpdated;
        LoadingComplete -= OnLoadingCompleted;
    }

    /// <summary>
    /// Asks the round game manager to load its data if needed, then runs the base load, which
    /// fetches RoundGame. It then decides whether to show an initial sheet.
    /// </summary>
    protected override async Task LoadDataAsync(bool force = true)
    {
        if (RoundGameManager == null)
        {
            RoundGameManager = Locator.Get<IRoundGameManager>();
            System.Console.WriteLine("RoundGameManager was null in InRoundViewModel");
        }

        await RoundGameManager.LoadRoundDataIfNeededAsync(false, force);

        await base.LoadDataAsync(false);
        
        if(RoundGame == null)
        {
            System.Console.WriteLine("RoundGame is null after loading data from RoundGameManager - InRoundViewModel");
            return;
        }
        
        // A sheet opens only when the summary is not yet initialized, the round is not a
        // competition, and no player round is finalized. If GolfOutingRound or PlayerRounds is
        // null, the null-conditional gives null and ?? false fails the test, so no sheet opens.
        if (!RoundGame.RoundSummaryInitialized
            && !RoundGame.IsCompetitionRound
            && (!RoundGame.GolfOutingRound?.PlayerRounds?.IsAnyRoundFinalized() ?? false))
        {
            // The flag is set and cached before presenting, so later reloads do not open the sheet
            // again.
            RoundGame.RoundSummaryInitialized = true;
            RoundScoringService.UpdateCachedRoundGame(RoundGame);

            try
            {
                // The player who created the outing round gets the round summary sheet, and any
                // other player gets the quick join sheet.
                if (RoundGame.PlayerRound.PlayerCustomerId == RoundGame.GolfOutingRound.CreatedBy.CustomerId)
                {
                    RunOnUiThread(() => (ViewManager as IRoundSummarySetupPresenter).PresentRoundSummarySheet());
                }
                else
                {
                    RunOnUiThread(() => (ViewManager as IRoundSummarySetupPresenter).PresentQuickRoundJoinSheet());
                }
            }
            catch
            {
                System.Console.WriteLine("ViewManager is not IRoundSummarySetupPresenter in InRoundViewModel");
            }
        }
    }

    /// <summary>
    /// Fetches the round game only when the side-game count is missing. If the count is still
    /// missing afterwards it returns 0, which hides the mode toggle.
    /// </summary>
    protected override async Task<int> GetSideGamesCountAsync()
    {
        if (RoundGame?.GolfOutingRound?.NumberOfSideGames == null)
        {
            await GetRoundGameAsync(true);    
        }

        return RoundGame?.GolfOutingRound?.NumberOfSideGames ?? 0;
    }

    /// <summary>
    /// Passes forceFetch true, so a fresh round game is requested on every data load. The scoring
    /// service's provider is then handed to the view.
    /// </summary>
    protected override async Task GetRoundDataAsync(bool updateFromCache = false)
    {
        await GetRoundGameAsync(true);

        ViewManager.ScoresGamesProvider = (RoundScoringService as ICompeteRoundScoringService).ScoresGamesProvider;
    }

    /// <summary>
    /// Without forceFetch, a RoundGame that is already set is reused.
    /// </summary>
    protected async Task GetRoundGameAsync(bool forceFetch = false)
    {
        if (RoundGame == null || forceFetch)
        {
            RoundGame = await RoundScoringService.GetRoundGame(forceFetch);
        }
    }

    public bool RefreshScheduled { get; set; }

    /// <summary>
    /// During a load the refresh is only flagged, so two loads do not overlap. Otherwise the round
    /// game is dropped and the full reload path runs.
    /// </summary>
    protected void OnRoundUpdated(object sender, EventArgs e)
    {
        if (IsLoading)
        {
            RefreshScheduled = true;
            return;
        }
        
        RoundGame = null;
        ReloadView();
    }

    /// <summary>
    /// Replays a refresh deferred by OnRoundUpdated. Clearing the flag first means one deferred
    /// update causes one reload.
    /// </summary>
    public virtual void OnLoadingCompleted(object sender, EventArgs e)
    {
        if (RefreshScheduled)
        {
            RefreshScheduled = false;
            RoundGame = null;
            ReloadView();
        }
    }

    /// <summary>
    /// In-round, the confirmation button stays hidden.
    /// </summary>
    protected override void UpdateFinalResultsStatus()
    {
        ShowConfirmationBtn = false;
    }

    protected override async Task SetToShowPostScoreButtonAsync()
    {
        ShowPostScoreBtn = false;
    }
}
