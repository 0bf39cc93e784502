namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Section title row.
    /// </summary>
    public class CompetitionDetailTitleItem : BaseCompDetailItem
    {
        public string TitleText { get; set; }
    }
}
