/*
 * General customer identity in the ICustomer shape, with CustomerId annotated Required.
 */
namespace Cylera.Notifications.Model;

using System;
using System.ComponentModel.DataAnnotations;
using Interfaces;

public class CustomerInfo : ICustomer
{
    [Required]
    public Guid CustomerId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Avatar { get; set; }
}
