/*
 * Landing action item extended with a list of entry strings.
 */
namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class LandingGroupRoundItem : LandingViewActionItem
    {
        public List<string> Entries { get; set; }
    }
}
