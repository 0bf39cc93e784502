/*
 * Links sender and recipient profiles with a status and a UTC creation time under one request id.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    /// <summary>
    /// A friend request between two customers.
    /// </summary>
    public class FriendRequest
    {
        public int FriendRequestId { get; set; }
        /// <summary>
        /// An unset Status reads as Pending, the enum's zero value.
        /// </summary>
        public FriendRequestStatus Status { get; set; }
        public CustomerProfileSummary SenderCustomerProfile { get; set; }
        public CustomerProfileSummary RecipientCustomerProfile { get; set; }
        public DateTime CreatedOnDateTimeUtc { get; set; }
    }
}
