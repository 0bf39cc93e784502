/*
 * Invite record with a numeric id, kind, status, the invited customer, every sender and a UTC
 * creation time.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Invite
{
    /// <summary>
    /// An invite to a competition, outing or shared scorecard.
    /// </summary>
    public class InviteBase
    {
        public int InviteId { get; set; }
        public InviteType InviteType { get; set; }
        public InviteStatus Status { get; set; }
        public CustomerProfileSummary InviteeCustomer { get; set; }
        /// <summary>
        /// A list because one invite can have several senders, each with its own send time and
        /// suppressed and revoked flags.
        /// </summary>
        public List<InviteSender> SentBy { get; set; }
        public DateTime CreatedOnUtc { get; set; }
    }
}
