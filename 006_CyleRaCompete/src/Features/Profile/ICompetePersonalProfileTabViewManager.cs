#nullable enable

#region Using Directives

using System.Collections.Generic;

using CyleRa.Compete.Base.ViewManagers;

using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

#endregion

namespace CyleRa.Compete.Features.Profile;

/// <summary>
/// The signed-in player's profile tab (<see cref="CompetePersonalProfileTabViewModel"/>).
/// </summary>
public interface ICompetePersonalProfileTabViewManager : IBaseViewManager, IProgressViewManager
{
    /// <summary>
    /// Shows the round statistics and the recent rounds, oldest tee time first.
    /// </summary>
    void LoadScoringData(GetPlayerRoundStatsSummaryResponse statsSummary, List<PlayerRoundSummary> recentRounds);
}
