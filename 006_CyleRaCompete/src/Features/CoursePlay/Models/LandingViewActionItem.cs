/*
 * Base view item for landing cards: a GameType plus title, subtitle, detail, description and
 * action text. The two round item classes extend it.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class LandingViewActionItem : ViewItem
    {

        public GameType GameType { get; set; }

        public string Title { get; set; }

        public string Detail { get; set; }

        public string Subtitle { get; set; }

        public string Description { get; set; }
        public string ActionText { get; set; }
        
    }
}
