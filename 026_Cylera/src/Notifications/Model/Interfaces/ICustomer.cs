/*
 * Identity shape shared by SenderInfo, RecipientInfo, CustomerInfo and CompetitionOwnerInfo.
 */
namespace Cylera.Notifications.Model.Interfaces;

using System;

public interface ICustomer
{
    Guid CustomerId { get; set; }

    string FirstName { get; set; }

    string LastName { get; set; }

    string Avatar { get; set; }
}
