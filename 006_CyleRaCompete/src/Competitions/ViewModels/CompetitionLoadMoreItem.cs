namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Last row of the past competitions that asks for the next page.
    /// </summary>
    public class CompetitionLoadMoreItem : BaseCompetitionHomeItem
    {
    }
}
