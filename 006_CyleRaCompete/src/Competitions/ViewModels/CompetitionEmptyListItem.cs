namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Shown in place of a section that has no competitions.
    /// </summary>
    public class CompetitionEmptyListItem : BaseCompetitionHomeItem
    {
        public string Message { get; set; }
    }
}
