/*
 * Competition invite payload carrying the full competition details, the invite status, the
 * creation time and the sender. The recipient profile and the recipient email address are both
 * optional.
 */
namespace Cylera.Notifications.Model;

using System;
using System.ComponentModel.DataAnnotations;
using Models;
using Notifications.Model.Enums;

public class CustomerNotificationCompetitionInvite : CustomerNotificationBase
{
    [Required]
    public CompetitionInfoFull Competition { get; set; }

    /// <summary>
    /// Required on an enum is met by any value, including Pending at zero.
    /// </summary>
    [Required]
    public InviteStatus CompetitionInviteStatus { get; set; }

    [Required]
    public DateTime CreatedOnUtc { get; set; }

    [Required]
    public SenderInfo Sender { get; set; }

    public RecipientInfo Recipient { get; set; }

    public string RecipientEmailAddress { get; set; }
}
