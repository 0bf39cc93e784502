using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Features.Competitions.ViewModels;

/// <summary>
/// One round type choice; a null SearchParam is allowed by the type.
/// </summary>
public class RoundTypeFilter
{
    public string Title { get; set; }
    public GameFormat? SearchParam { get; set; }

    /// <summary>
    /// Whether the player has this round type switched on; only active types are searched for.
    /// </summary>
    public bool IsActive { get; set; }
}
