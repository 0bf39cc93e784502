/*
 * View item that carries only a title string for display.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class LandingViewTitleItem : ViewItem
    {
        public string TitleText { get; set; }
    }
}
