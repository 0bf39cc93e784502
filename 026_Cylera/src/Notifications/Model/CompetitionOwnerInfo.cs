/*
 * Owner of a competition in the ICustomer shape; only CustomerId carries the Required annotation.
 */
namespace Cylera.Notifications.Model;

using System;
using System.ComponentModel.DataAnnotations;
using Interfaces;

public class CompetitionOwnerInfo : ICustomer
{
    [Required]
    public Guid CustomerId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Avatar { get; set; }
}
