namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Title and free text, such as the competition's description.
    /// </summary>
    public class CompetitionDetailAboutItem : BaseCompDetailItem
    {
        public string TitleText { get; set; }

        public string DescriptionText { get; set; }
    }
}
