/*
 * A plain data row for the competition detail list: four settable strings with no logic or checks
 * of their own.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// The host's name and avatar.
    /// </summary>
    public class CompetitionDetailHostItem : BaseCompDetailItem
    {
        public string TitleText { get; set; }

        public string FullName { get; set; }

        public string Initials { get; set; }

        public string ImageUrl { get; set; }
    }
}
