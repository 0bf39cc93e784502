/*
 * Invites people to one competition, either as existing customers by id or by email address.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite
{
    public class SendCompetitionInviteRequest
    {
        public int CompetitionId { get; set; }
        public List<Guid> CustomerIds { get; set; }
        public List<string> EmailAddresses { get; set; }
    }
}
