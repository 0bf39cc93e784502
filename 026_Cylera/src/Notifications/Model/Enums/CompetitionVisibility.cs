/*
 * Competition visibility; Unknown is zero, so an unset value reads as Unknown.
 */
namespace Cylera.Notifications.Model.Enums;

public enum CompetitionVisibility
{
    Unknown = 0,
    OpenToPublic = 1,
    ClosedToPublic = 2,
}
