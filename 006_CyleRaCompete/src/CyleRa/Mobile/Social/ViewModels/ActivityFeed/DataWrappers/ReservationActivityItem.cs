/*
 * A feed entry for a reservation. By default it reads the reservation id from the source item's
 * object, and it carries facility details, a facility click callback, a review id and play date
 * text. The id is virtual so subclasses can read it from elsewhere.
 */
using System;
using CyleRa.ActivityFeed.Models.Metadata;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class ReservationActivityItem : ActivityFeedItem
    {
        public virtual string ReservationId
        {
            get { return this.SourceObject?.Object?.Id; }
        }
        public int FacilityId { get; set; }
        public string FacilityName { get; set; }
        public string FacilityPhotoUrl { get; set; }
        public string FacilityDestinationUrl { get; set; }
        public Action FacilityOnClick { get; set; }
        public int ReviewId { get; set; }
        public string PlayDate { get; set; }

        public ReservationActivityItem()
        { }
    }
}
