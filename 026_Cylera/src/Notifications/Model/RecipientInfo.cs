/*
 * Recipient identity in the ICustomer shape, adding an Email string; only CustomerId is annotated
 * Required.
 */
namespace Cylera.Notifications.Model;

using System;
using System.ComponentModel.DataAnnotations;
using Interfaces;

public class RecipientInfo : ICustomer
{
    [Required]
    public Guid CustomerId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Avatar { get; set; }

    public string Email { get; set; }
}
