namespace CyleRa.Compete.Competitions.ViewModels
{
    /// <summary>
    /// Section title of the competitions home list.
    /// </summary>
    public class CompetitionTitleItem : BaseCompetitionHomeItem
    {
        public string Title { get; set; }
    }
}
