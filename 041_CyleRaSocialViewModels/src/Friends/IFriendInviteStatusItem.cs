using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// A friend row or an invitee row, as the detail pop-up shows it.
    /// </summary>
    public interface IFriendInviteStatusItem
    {
        string FullName { get; }

        string FullNameInitials { get; }

        string UserImageUrl { get; }

        string FormattedLocation { get; }

        ReservationInviteStatus? InviteStatus { get; }

        bool IsByEmail { get; }

        bool IsSelecting { get; }

        void ShowFriendDetails();

        void ShowFriendProfile();

        void InvokeMainAction();
    }
}
