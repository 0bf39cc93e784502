/*
 * Sender identity in the ICustomer shape with a Required CustomerId, used by invites, joins and
 * friend requests.
 */
namespace Cylera.Notifications.Model;

using System;
using System.ComponentModel.DataAnnotations;
using Interfaces;

public class SenderInfo : ICustomer
{
    [Required]
    public Guid CustomerId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Avatar { get; set; }
}
