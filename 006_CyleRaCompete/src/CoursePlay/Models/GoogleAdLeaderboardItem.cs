/*
 * Lets an ad sit among leaderboard groups by subclassing the group and storing the ad item as
 * given.
 */
using CyleRa.Compete.Features.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class GoogleAdLeaderboardItem : GameLeaderBoardsGroup
    {
        public GoogleAdItem AdItem { get; set; }

        public GoogleAdLeaderboardItem(GoogleAdItem adItem)
        {
            AdItem = adItem;
        }
    }
}
