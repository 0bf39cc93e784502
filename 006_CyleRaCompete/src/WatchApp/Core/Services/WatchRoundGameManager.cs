using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Services;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.WatchApp.Core.Services;

/// <summary>
/// A main game manager for general use in the context of a watch app. Only one instance of this
/// class is expected to exist to ensure all game data in the watch app is aligned.
/// This will interact with the watch round service to manage scores.
/// </summary>
public class WatchRoundGameManager : BaseRoundGameManager, IWatchRoundGameManager
{
    protected IWatchRoundService RoundService { get; }

    public WatchRoundGameManager(IWatchRoundService watchRoundService)
    {
        RoundService = watchRoundService ?? throw new ArgumentNullException(nameof(watchRoundService));
        
        RegisterEvents();
    }

    public override void Dispose()
    {
        base.Dispose();
        UnregisterEvents();
    }
    
    protected override async Task LoadRoundDataAsync()
    {
        // If the phone has no active round, _roundGame becomes null, but the selected hole is
        // still defaulted below.
        _roundGame = await RoundService.GetRoundGame();
        
        // Starting hole will be 1 by default
        _selectedHole ??= 1;
    }

    protected override void FinalizeHoleChange(int holeNumber)
    {
        // Fire-and-forget, so the hole change is not held up waiting on the phone; any exception
        // from SetCurrentHole is unobserved.
        _ = Task.Run(async () =>
        {
            await RoundService.SetCurrentHole(holeNumber); // Don't await completion...
        });
    }
    
    protected override async Task PerformScoreUpdateAsync(ScoreUpdateRequest scoreUpdateRequest)
    {
        await RoundService.UpdateRoundScore(scoreUpdateRequest);
        
        // Just in case our update resulted in different data than we predicted
        _roundGame = await RoundService.GetRoundGame();
    }

    protected void RegisterEvents()
    {
        RoundService.RoundGameUpdated += OnRoundGameUpdated;
        RoundService.CurrentHoleChanged += OnCurrentHoleChanged;
    }

    protected void UnregisterEvents()
    {
        RoundService.RoundGameUpdated -= OnRoundGameUpdated;
        RoundService.CurrentHoleChanged -= OnCurrentHoleChanged;
    }
    
    public virtual void ReloadRoundGame()
    {
        _ = Task.Run(ReloadRoundGameAsync);
    }

    public virtual async Task ReloadRoundGameAsync()
    {
        RoundGame = await RoundService.GetRoundGame();
        // Reassigns the current hole through the property setter so its change logic runs again
        // against the reloaded round.
        SelectedHole = _selectedHole;
    }
    
    private void OnRoundGameUpdated(object? sender, WatchRoundGame? e)
    {
        // Runs the reload on a background task, so the event handler returns right away and any
        // exceptions from the reload are unobserved.
        ReloadRoundGame();
    }
        
    private void OnCurrentHoleChanged(object? sender, int currentHole)
    {
        // The phone names the round's hole when the watch first asks for the round: before the
        // round has loaded, that is the hole it opens on.
        _selectedHole ??= currentHole;
        SelectedHole = currentHole;
    }

    public WatchRoundGame? WatchRoundGame => RoundGame as WatchRoundGame; 
    
    public async Task<RoundScorecard?> GetRoundScorecard(bool fetchFromCache = false)
    {
        IRoundScorecardProvider? scorecardProvider = null;
        // With fetchFromCache set, the factory is called even when RoundGame is null.
        if (RoundGame != null || fetchFromCache) 
        {
            scorecardProvider = RoundScorecardProviderFactory.Create(RoundGame);
        }
           
        return await (scorecardProvider?.GetRoundScorecard(fetchFromCache) ?? Task.FromResult<RoundScorecard?>(null));
    }
    
    public Task UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request)
    {
        return Task.CompletedTask;
    }
}
