/*
 * Friend request payload that pairs a sender with a recipient, both annotated Required.
 */
namespace Cylera.Notifications.Model;

using System.ComponentModel.DataAnnotations;

public class CustomerNotificationFriendRequest : CustomerNotificationBase
{
    [Required]
    public SenderInfo Sender { get; set; }

    [Required]
    public RecipientInfo Recipient { get; set; }
}
