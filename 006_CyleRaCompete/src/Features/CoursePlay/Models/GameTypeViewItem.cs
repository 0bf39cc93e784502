/*
 * View item pairing a GameType with the title, description and detail text shown for it.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class GameTypeViewItem : ViewItem
    {
        public GameType GameType { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
        public string Detail { get; set; }
    }
}
