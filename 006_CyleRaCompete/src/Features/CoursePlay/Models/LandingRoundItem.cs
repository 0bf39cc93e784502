/*
 * Landing action item that adds an end-round callback and its label text.
 */
namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class LandingRoundItem : LandingViewActionItem
    {
        public Action EndRoundAction { get; set; }

        public string EndRoundText { get; set; }
    }
}
