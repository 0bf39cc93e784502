/*
 * Payload for a competition join, naming the entry, the competition and the joining customer. The
 * inviter array is optional and may be null.
 */
namespace Cylera.Notifications.Model;

using System.ComponentModel.DataAnnotations;

public class CustomerNotificationCompetitionJoined : CustomerNotificationBase
{
    [Required]
    public int EntryId { get; set; }

    [Required]
    public CompetitionInfo Competition { get; set; }

    [Required]
    public CustomerInfo Customer { get; set; }

    public SenderInfo[] InvitedByCustomerProfiles { get; set; }
}
