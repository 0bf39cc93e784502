namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Trailing card of the current competitions list that asks for the next page.
    /// </summary>
    public class BaseCompetitionLoadMoreItem : BaseCompetitionItem
    {
    }
}
