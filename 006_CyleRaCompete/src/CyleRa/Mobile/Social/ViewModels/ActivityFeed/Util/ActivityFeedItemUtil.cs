/*
 * Derives the avatar data for a feed row from the runtime type of the item: placeholder initials
 * when there is no photo, and the photo URL otherwise. Both methods test the same three types in
 * the same order. Friend-request and reservation-invite items use the other member's profile, and
 * reservation items use the facility. Any other item type, such as a reward, gets null from both
 * methods. Photo lookup is left to the PersonalActivityFeedViewModel that is passed in, so this
 * class holds no state of its own.
 */
using CyleRa.ActivityFeed.Models.Metadata;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.Util;

public static class ActivityFeedItemUtil
{
    public static string GetPlaceholderInitials(ActivityFeedItem item)
    {
        string toReturn = null;
        if (item is FriendRequestActivityItem)
        {
            var viewModel = item as FriendRequestActivityItem;
            // A missing Profile does not give null here: GetName(null, null) trims " " to "", and
            // GetNameInitials("") returns "", so the result is an empty string.
            toReturn = ResourceUtil
                .GetName(viewModel.Profile?.FirstName, viewModel.Profile?.LastName)
                .GetNameInitials();
        }
        else if (item is ReservationInviteActivityItem)
        {
            var viewModel = item as ReservationInviteActivityItem;
            toReturn = ResourceUtil
                .GetName(viewModel.Profile?.FirstName, viewModel.Profile?.LastName)
                .GetNameInitials();
        }
        else if (item is ReservationActivityItem)
        {
            var viewModel = item as ReservationActivityItem;
            // The null-conditional call means a null FacilityName yields null initials, unlike the
            // profile branches above.
            toReturn = viewModel.FacilityName?.GetNameInitials();
        }

        return toReturn;
    }

    public static string GetPhotoUrl(ActivityFeedItem item, PersonalActivityFeedViewModel viewModel)
    {
        string toReturn = null;
        if (item is FriendRequestActivityItem)
        {
            var vm = item as FriendRequestActivityItem;
            toReturn = viewModel.GetUserPhotoUrl(vm.Profile);
        }
        else if (item is ReservationInviteActivityItem)
        {
            var vm = item as ReservationInviteActivityItem;
            toReturn = viewModel.GetUserPhotoUrl(vm.Profile);
        }
        else if (item is ReservationActivityItem)
        {
            var vm = item as ReservationActivityItem;
            toReturn = viewModel.GetFacilityPhotoUrl(vm);
        }

        return toReturn;
    }
}
