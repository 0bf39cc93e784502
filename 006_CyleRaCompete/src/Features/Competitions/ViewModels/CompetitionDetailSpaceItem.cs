namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Empty row of the given height.
    /// </summary>
    public class CompetitionDetailSpaceItem : BaseCompDetailItem
    {
        public int Height { get; set; }
    }
}
