/*
 * Stats list entry that wraps an ad item so it can sit among the other stats rows. The title is
 * optional and defaults to null.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsGoogleAdItem : StatsItemBase
    {
        public GoogleAdItem AdItem { get; set; }
        public StatsGoogleAdItem(GoogleAdItem adItem, string title=null) : base(title)
        {
            AdItem = adItem;
        }
    }
}
