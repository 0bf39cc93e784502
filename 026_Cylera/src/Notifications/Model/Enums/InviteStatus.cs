/*
 * Invite states; Pending is zero and is therefore the default value.
 */
namespace Cylera.Notifications.Model.Enums;

public enum InviteStatus
{
    Pending = 0,
    Accepted = 1,
    Declined = 2,
    Revoked = 3
}
