/*
 * Turns raw activity stream items into display-ready feed items for the signed-in member.
 * ToActivityFeedItems walks the stream and sends each item to one TryGet builder, chosen by its
 * component type. Each builder checks its required metadata and, where a direction applies,
 * compares socialProfileId with the target's id to decide whose profile to show. It then picks the
 * title and body formats from Resource by action and attaches deep links and hyperlink spans. A
 * builder that returns null drops that stream item, so unsupported actions and incomplete metadata
 * disappear without an exception. GetDateTimeTextString supplies the shared play-date text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylera.Social.Model;
using CyleRa.ActivityFeed.Models;
using CyleRa.ActivityFeed.Models.Metadata;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.Models;
using CyleRa.Mobile.Util.DeepLinks;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.Util;

public static class ActivityFeedUtil
{
    /// <summary>
    /// Returns null, not an empty list, when the input is null or empty, but returns an empty list
    /// when every item is dropped, so callers must handle both. Output keeps the input order. For
    /// example, three items where one has a null Object and one has an unhandled action produce a
    /// list of one.
    /// </summary>
    public static IList<ActivityFeedItem> ToActivityFeedItems(
        string socialProfileId,
        IList<ActivityStreamItem> streamItems
    )
    {
        if (streamItems == null || streamItems.Count == 0)
            return null;

        var activityFeedItems = new List<ActivityFeedItem>();
        foreach (var item in streamItems)
        {
            // An item without an Object has no component type to dispatch on, so it is skipped
            // before the switch.
            if (item.Object == null)
                continue;
            // Component types without a case leave this null, so those items are never added.
            ActivityFeedItem activityFeedItem = null;
            // Filter by activity item type
            switch (item.Object.ActivityItemType)
            {
                case ActivityStreamItemComponentType.FriendRequest:
                    // Friend requests and invites need socialProfileId to work out the direction;
                    // reservations and rewards do not.
                    activityFeedItem = TryGetFriendRequestActivityItem(socialProfileId, item);
                    break;
                case ActivityStreamItemComponentType.ReservationInvite:
                    activityFeedItem = TryGetReservationInviteActivityItem(socialProfileId, item);
                    break;
                case ActivityStreamItemComponentType.Reservation:
                    activityFeedItem = TryGetReservationActivityItem(item);
                    break;
                case ActivityStreamItemComponentType.Reward:
                    activityFeedItem = TryGetRewardEarnedActivityItem(item);
                    break;
            }
            if (activityFeedItem != null)
                activityFeedItems.Add(activityFeedItem);
        }

        return activityFeedItems;
    }

    /// <summary>
    /// Returns null when any metadata is missing or when the direction and action pair has no text.
    /// Otherwise it returns an item whose Profile is the other member and whose text, span and link
    /// are all filled in.
    /// </summary>
    private static FriendRequestActivityItem TryGetFriendRequestActivityItem(
        string socialProfileId,
        ActivityStreamItem streamItem
    )
    {
        // The null-conditional chain turns a missing stream item or metadata into null here, so
        // the guard below returns instead of throwing.
        var friendRequestMetadata = streamItem?.Metadata?.FriendRequestMetadata;
        var targetMetadata = friendRequestMetadata?.Target;
        var subjectMetadata = friendRequestMetadata?.Subject;

        // We require all metadata.
        if (friendRequestMetadata == null || targetMetadata == null || subjectMetadata == null)
            return null;

        var viewModel = new FriendRequestActivityItem { SourceObject = streamItem };
        // Ordinal comparison of the member's id with the target's Id as text. On a match the
        // member is the target, so the subject is shown and the direction is FromThem; otherwise
        // the target is shown and the direction is FromMe. For example, socialProfileId "42" and
        // target Id 42 give FromThem. A null socialProfileId never matches and always gives
        // FromMe.
        if (string.Equals(socialProfileId, targetMetadata.Id.ToString()))
        {
            viewModel.Profile = new ProfileBase
            {
                ProfileId = subjectMetadata.Id,
                FirstName = subjectMetadata.FirstName,
                LastName = subjectMetadata.LastName,
                AvatarUrl = subjectMetadata.AvatarUrl,
            };
            viewModel.RequestType = ActivityRequestType.FromThem;
        }
        else
        {
            viewModel.Profile = new ProfileBase
            {
                ProfileId = targetMetadata.Id,
                FirstName = targetMetadata.FirstName,
                LastName = targetMetadata.LastName,
                AvatarUrl = targetMetadata.AvatarUrl,
            };
            viewModel.RequestType = ActivityRequestType.FromMe;
        }

        // GetName joins the names with a space, trims and title-cases them, and a null part
        // becomes empty: ("ANNE", "lee") gives "Anne Lee", and (null, "lee") gives "Lee".
        var name = ResourceUtil.GetName(viewModel.Profile.FirstName, viewModel.Profile.LastName);
        // Prepare the display data.
        var destinationUrl = GnDeepLinkUtil.GetPublicProfileUrl(
            viewModel.Profile.ProfileId.ToString()
        );
        // The outer switch is on direction and the inner one on action. Every inner branch either
        // sets both TitleText and BodyText or returns null, so a returned item always has text.
        switch (viewModel.RequestType)
        {
            // Send from me to another member.
            case ActivityRequestType.FromMe:
            {
                switch (streamItem.Action)
                {
                    case ActivityStreamItemActionType.Send:
                        viewModel.TitleText = Resource.FriendRequestTitleSent;
                        viewModel.BodyText = string.Format(
                            Resource.FriendRequestBodySentFormat,
                            name
                        );
                        break;
                    case ActivityStreamItemActionType.Accept:
                        viewModel.TitleText = Resource.FriendRequestTitleAccepted;
                        // The format reads "You accepted {0} friend request", so it takes the
                        // possessive: "Anne Lee" becomes "Anne Lee's", and "Chris Jones" becomes
                        // "Chris Jones'".
                        viewModel.BodyText = string.Format(
                            Resource.FriendRequestBodyYouAcceptedFormat,
                            name.ToPossessive()
                        );
                        break;
                    case ActivityStreamItemActionType.Decline:
                        viewModel.TitleText = Resource.FriendRequestTitleDeclined;
                        viewModel.BodyText = string.Format(
                            Resource.FriendRequestBodyYouDeclinedFormat,
                            name.ToPossessive()
                        );
                        break;
                    // Any action other than Send, Accept or Decline produces no item when the
                    // member sent the request.
                    default:
                        return null;
                }
                break;
            }
            // Send from another member to me.
            case ActivityRequestType.FromThem:
            {
                switch (streamItem.Action)
                {
                    case ActivityStreamItemActionType.Send:
                        viewModel.TitleText = Resource.FriendRequestTitleReceived;
                        viewModel.BodyText = string.Format(
                            Resource.FriendRequestBodyReceivedFormat,
                            name
                        );
                        break;
                    case ActivityStreamItemActionType.Accept:
                        viewModel.TitleText = Resource.FriendRequestTitleAccepted;
                        viewModel.BodyText = string.Format(
                            Resource.FriendRequestBodyTheyAcceptedFormat,
                            name
                        );
                        break;
                    case ActivityStreamItemActionType.Decline:
                        // We do not track when people decline to be our friend.
                        return null;
                    default:
                        return null;
                }
                break;
            }
        }

        // The span text is the plain name. Because ToPossessive only appends, the plain name still
        // appears verbatim in every body variant, including "Anne Lee's".
        viewModel.BodyTextAttributes =
        [
            new HyperlinkTextAttribute { Text = name, DestinationUrl = destinationUrl },
        ];
        // Tapping the item and tapping the name in the body both open the same public profile
        // link.
        viewModel.DestinationUrl = destinationUrl;

        return viewModel;
    }

    /// <summary>
    /// Uses the same direction rule as friend requests and also requires facility metadata. The
    /// split-payment flag picks between two parallel sets of resource strings, and accepted invites
    /// may swap the destination to the reservation link.
    /// </summary>
    private static ReservationInviteActivityItem TryGetReservationInviteActivityItem(
        string socialProfileId,
        ActivityStreamItem streamItem
    )
    {
        var reservationInviteMetadata = streamItem?.Metadata?.ReservationInviteMetadata;
        var targetMetadata = reservationInviteMetadata?.Target;
        var subjectMetadata = reservationInviteMetadata?.Subject;
        var facilityMetadata = reservationInviteMetadata?.Facility;

        // We require all metadata.
        if (
            reservationInviteMetadata == null
            || targetMetadata == null
            || subjectMetadata == null
            || facilityMetadata == null
        )
            return null;

        var viewModel = new ReservationInviteActivityItem { SourceObject = streamItem };
        if (string.Equals(socialProfileId, targetMetadata.Id.ToString()))
        {
            viewModel.Profile = new ProfileBase
            {
                ProfileId = subjectMetadata.Id,
                FirstName = subjectMetadata.FirstName,
                LastName = subjectMetadata.LastName,
                AvatarUrl = subjectMetadata.AvatarUrl,
            };
            viewModel.RequestType = ActivityRequestType.FromThem;
        }
        else
        {
            viewModel.Profile = new ProfileBase
            {
                ProfileId = targetMetadata.Id,
                FirstName = targetMetadata.FirstName,
                LastName = targetMetadata.LastName,
                AvatarUrl = targetMetadata.AvatarUrl,
            };
            viewModel.RequestType = ActivityRequestType.FromMe;
        }

        // The play date is formatted once, then used in the body text and stored on the item.
        var playDateText = GetDateTimeTextString(reservationInviteMetadata.PlayDate);
        var name = ResourceUtil.GetName(viewModel.Profile.FirstName, viewModel.Profile.LastName);
        // Prepare the display data.
        var profileDestinationUrl = GnDeepLinkUtil.GetPublicProfileUrl(
            viewModel.Profile.ProfileId.ToString()
        );
        int facilityId = facilityMetadata.Id;
        var facilityName = facilityMetadata.Name;
        var facilityDestinationUrl = GnDeepLinkUtil.GetFacilityUrl(facilityId.ToString());
        // The invite link is the default destination and is set before the switch. It stays in
        // place for every action except an Accept that has a non-empty reservation id, which
        // replaces it below.
        viewModel.DestinationUrl = GnDeepLinkUtil.GetReservationInviteUrl(viewModel.ReservationInviteId);
        // IsSplitPayment is read from the new item after SourceObject is assigned. In every branch
        // it chooses an InviteSplitPay resource over the matching InvitePlay one.
        var isSplitPayment = viewModel.IsSplitPayment;
        switch (viewModel.RequestType)
        {
            case ActivityRequestType.FromMe:
            {
                switch (streamItem.Action)
                {
                    // I've sent an invite to someone else.
                    case ActivityStreamItemActionType.Send:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleSent : Resource.InvitePlayTitleSent;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodySentFormat : Resource.InvitePlayBodySentFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // I've accepted an invite sent by someone else.
                    case ActivityStreamItemActionType.Accept:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleAccepted : Resource.InvitePlayTitleAccepted;
                        // When the member accepts or declines, the formats read "You accepted {0}
                        // invite", so the possessive name is passed; the other branches pass the
                        // plain name.
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyYouAcceptedFormat : Resource.InvitePlayBodyYouAcceptedFormat,
                            name.ToPossessive(),
                            facilityName,
                            playDateText
                        );
                        break;
                    // I've declined an invite sent by someone else.
                    case ActivityStreamItemActionType.Decline:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleDeclined : Resource.InvitePlayTitleDeclined;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyYouDeclinedFormat : Resource.InvitePlayBodyYouDeclinedFormat,
                            name.ToPossessive(),
                            facilityName,
                            playDateText
                        );
                        break;
                    // I've removed someone else from my reservation.
                    case ActivityStreamItemActionType.Revoke:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleRevoked : Resource.InvitePlayTitleRevoked;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyYouRevokedFormat : Resource.InvitePlayBodyYouRevokedFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // I've cancelled the reservation which cancels their invite to play.
                    case ActivityStreamItemActionType.Cancel:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleCancelled : Resource.InvitePlayTitleCancelled;
                        // The Cancel format is "at {0} on {1} ... for {2}", so the facility and
                        // date come first and the name comes last. This argument order differs
                        // from every other branch and must stay matched to the format.
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyYouCancelledFormat : Resource.InvitePlayBodyYouCancelledFormat,
                            facilityName,
                            playDateText,
                            name
                        );
                        break;
                    // This should never happen.
                    default:
                        return null;
                }
                break;
            }
            case ActivityRequestType.FromThem:
            {
                switch (streamItem.Action)
                {
                    // Someone else has sent an invite to me.
                    case ActivityStreamItemActionType.Send:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleReceived : Resource.InvitePlayTitleReceived;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyReceivedFormat : Resource.InvitePlayBodyReceivedFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // Someone else has accepted the invite that I've sent to them.
                    case ActivityStreamItemActionType.Accept:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleAccepted : Resource.InvitePlayTitleAccepted;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyTheyAcceptedFormat : Resource.InvitePlayBodyTheyAcceptedFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // Someone else has declined the invite that I've sent to them.
                    case ActivityStreamItemActionType.Decline:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleDeclined : Resource.InvitePlayTitleDeclined;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyTheyDeclinedFormat : Resource.InvitePlayBodyTheyDeclinedFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // Someone else has removed me from their reservation.
                    case ActivityStreamItemActionType.Revoke:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleRevoked : Resource.InvitePlayTitleRevoked;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyTheyRevokedFormat : Resource.InvitePlayBodyTheyRevokedFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // Someone else has cancelled the reservation which cancels their invite to play.
                    case ActivityStreamItemActionType.Cancel:
                        viewModel.TitleText = isSplitPayment ? Resource.InviteSplitPayTitleCancelled : Resource.InvitePlayTitleCancelled;
                        viewModel.BodyText = string.Format(
                            isSplitPayment ? Resource.InviteSplitPayBodyTheyCancelledFormat : Resource.InvitePlayBodyTheyCancelledFormat,
                            name,
                            facilityName,
                            playDateText
                        );
                        break;
                    // This should never happen.
                    default:
                        return null;
                }
                break;
            }
        }

        // Two spans are attached: the member's name links to the profile, and the facility name
        // links to the facility page.
        viewModel.BodyTextAttributes =
        [
            new HyperlinkTextAttribute { Text = name, DestinationUrl = profileDestinationUrl },
            new HyperlinkTextAttribute
            {
                Text = facilityName,
                DestinationUrl = facilityDestinationUrl,
            },
        ];
        viewModel.ProfileDestinationUrl = profileDestinationUrl;
        viewModel.FacilityId = facilityId;
        viewModel.FacilityName = facilityName;
        viewModel.FacilityPhotoUrl = facilityMetadata.PhotoUrl;
        viewModel.FacilityDestinationUrl = facilityDestinationUrl;
        viewModel.ReviewId = facilityMetadata.ReviewId;
        viewModel.PlayDate = playDateText;
        // Show the destination URL if it exists.

        if (
            !string.IsNullOrEmpty(viewModel.ReservationId)
            && streamItem.Action == ActivityStreamItemActionType.Accept
        )
        {
            // Only accepted invites with a non-empty ReservationId reach here. isPlayer is true
            // for FromMe, where the member is not the target, and false for FromThem.
            var isPlayer = viewModel.RequestType == ActivityRequestType.FromMe;
            viewModel.DestinationUrl = GnDeepLinkUtil.GetReservationUrl(
                viewModel.ReservationId,
                isPlayer
            );
        }

        return viewModel;
    }

    /// <summary>
    /// Builds an item for the member's own booked or cancelled round, with no direction.
    /// streamItem.Subject must be present even though only the facility and play date feed the
    /// text.
    /// </summary>
    private static ReservationActivityItem TryGetReservationActivityItem(
        ActivityStreamItem streamItem
    )
    {
        var reservationMetadata = streamItem?.Metadata?.ReservationMetadata;
        var subject = streamItem?.Subject;
        var facilityMetadata = reservationMetadata?.Facility;

        // We require all metadata.
        if (reservationMetadata == null || subject == null || facilityMetadata == null)
            return null;

        var viewModel = new ReservationActivityItem { SourceObject = streamItem };
        var playDateText = GetDateTimeTextString(reservationMetadata.PlayDate);
        // Prepare the display data.
        viewModel.FacilityId = facilityMetadata.Id;
        viewModel.FacilityName = facilityMetadata.Name;
        viewModel.FacilityPhotoUrl = facilityMetadata.PhotoUrl;
        // Built from viewModel.FacilityId, so it must come after the line that copies the facility
        // Id onto the item.
        viewModel.FacilityDestinationUrl = GnDeepLinkUtil.GetFacilityUrl(
            viewModel.FacilityId.ToString()
        );
        viewModel.ReviewId = facilityMetadata.ReviewId;
        viewModel.PlayDate = playDateText;
        var facilityName = viewModel.FacilityName;
        // Only Book and Cancel have text; any other action returns null and the item is dropped.
        switch (streamItem.Action)
        {
            case ActivityStreamItemActionType.Book:
                viewModel.TitleText = Resource.RoundBookedTitle;
                viewModel.BodyText = string.Format(
                    Resource.RoundBookedBodyFormat,
                    facilityName,
                    playDateText
                );
                break;
            case ActivityStreamItemActionType.Cancel:
                viewModel.TitleText = Resource.RoundCancelledTitle;
                viewModel.BodyText = string.Format(
                    Resource.RoundCancelledBodyFormat,
                    facilityName,
                    playDateText
                );
                break;
            // This should never happen.
            default:
                return null;
        }

        // A single span links the facility name. The item's destination below is always the
        // reservation link with isPlayer false.
        viewModel.BodyTextAttributes =
        [
            new HyperlinkTextAttribute
            {
                Text = facilityName,
                DestinationUrl = viewModel.FacilityDestinationUrl,
            },
        ];
        // Show the destination URL if it exists.
        viewModel.DestinationUrl = GnDeepLinkUtil.GetReservationUrl(
            viewModel.ReservationId,
            false
        );

        return viewModel;
    }

    /// <summary>
    /// Only RewardMetadata is required. RewardId comes from the stream object's Id and feeds the
    /// reward link.
    /// </summary>
    private static RewardEarnedActivityItem TryGetRewardEarnedActivityItem(
        ActivityStreamItem streamItem
    )
    {
        var rewardMetadata = streamItem?.Metadata?.RewardMetadata;

        // We require all metadata.
        if (rewardMetadata == null)
            return null;

        var viewModel = new RewardEarnedActivityItem { SourceObject = streamItem };
        viewModel.RewardId = streamItem?.Object?.Id;
        viewModel.TitleText = Resource.RewardEarned;
        // The ?? replaces only a null description; an empty string stays empty.
        viewModel.BodyText = rewardMetadata.RewardDescription ?? Resource.DefaultRewardDescription;
        // Show the destination URL if it exists.
        viewModel.DestinationUrl = GnDeepLinkUtil.GetRewardUrl(viewModel.RewardId);

        return viewModel;
    }

    /// <summary>
    /// Formats a play date as the DateTimeUtil date text, then " at ", then an unpadded 12-hour
    /// time. For example, 14:05 becomes "... at 2:05 PM". The AM/PM designator follows the current
    /// culture because no format provider is passed.
    /// </summary>
    private static string GetDateTimeTextString(DateTime dateTime)
    {
        var dateText = Cylera.Mobile.Services.Common.Util.DateTimeUtil.GetDateTimeString(dateTime);
        var timeText = dateTime.ToString("h:mm tt");
        return $"{dateText} at {timeText}";
    }
}
