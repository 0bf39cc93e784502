/*
 * A reservation invite entry. It overrides the reservation id to come from the invite metadata,
 * and the source object's id becomes the invite id instead. It reports split payment when the
 * metadata has a reservation group, and gives false if any link in that chain is null. It adds the
 * inviting profile with its own URL and click callback.
 */
using System;
using CyleRa.ActivityFeed.Models;
using Cylera.Social.Model;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class ReservationInviteActivityItem : ReservationActivityItem
    {
        public override string ReservationId
        {
            get { return this.SourceObject?.Metadata?.ReservationInviteMetadata?.ReservationId?.ToString(); }
        }
        public string ReservationInviteId
        {
            get { return this.SourceObject?.Object?.Id; }
        }
        public bool IsSplitPayment
        {
            get { return this.SourceObject?.Metadata?.ReservationInviteMetadata?.HasReservationGroup ?? false; }
        }


        public ActivityRequestType RequestType { get; set; }
        public ProfileBase Profile { get; set; }
        public string ProfileDestinationUrl { get; set; }
        public Action ProfileOnClick { get; set; }
        public ReservationInviteActivityItem()
        { }
    }
}
