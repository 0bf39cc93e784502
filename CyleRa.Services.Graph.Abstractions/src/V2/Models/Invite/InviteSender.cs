/*
 * One sender of an invite, with an optional send time and separate suppressed and revoked flags.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Invite
{
    /// <summary>
    /// Who sent an invite.
    /// </summary>
    public class InviteSender
    {
        public CustomerProfileSummary Customer { get; set; }
        /// <summary>
        /// Null when no send time is recorded.
        /// </summary>
        public DateTime? SentOnUtc { get; set; }
        public bool Suppressed { get; set; }
        public bool Revoked { get; set; }
    }
}
