namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Gender row of the join sheet; the gender picks the tees the golfer plays.
    /// </summary>
    public class JoinCompGenderItem : BaseJoinCompItem
    {
        public string TitleText { get; set; }

        public string SubTitleText { get; set; }

        public string Gender { get; set; }
    }
}
