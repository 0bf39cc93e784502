using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// A card of the horizontal list of the user's current competitions.
    /// </summary>
    public class BaseCompetitionItem : ViewItem
    {
    }
}
