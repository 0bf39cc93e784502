namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Title and description row, with an optional detail value on the right.
    /// </summary>
    public class CompetitionDetailItem : BaseCompDetailItem
    {
        public string TitleText { get; set; }

        public string DescriptionText { get; set; }

        public string DetailText { get; set; }
    }
}
