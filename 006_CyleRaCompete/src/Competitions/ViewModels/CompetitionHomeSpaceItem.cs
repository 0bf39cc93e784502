namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Empty row that only adds spacing between sections.
    /// </summary>
    public class CompetitionHomeSpaceItem : BaseCompetitionHomeItem
    {
    }
}
