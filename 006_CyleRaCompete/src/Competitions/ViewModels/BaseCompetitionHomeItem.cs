using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// A row of the competitions home list (sections, titles, past competitions, spacers).
    /// </summary>
    public class BaseCompetitionHomeItem : ViewItem
    {
    }
}
