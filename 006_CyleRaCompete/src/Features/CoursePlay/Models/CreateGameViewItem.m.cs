/*
 * View item carrying a list of game-type view items for display.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class CreateGameViewItem : ViewItem
    {
        public List<ViewItem> GameTypeList { get; set; }
    }
}
