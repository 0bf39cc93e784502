/*
 * Extends InviteBase with the competition it invites to and the invitee's email.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite
{
    /// <summary>
    /// An invite to a competition.
    /// </summary>
    public class CompetitionInvite : InviteBase
    {
        public CompetitionSummary CompetitionSummary { get; set; }
        /// <summary>
        /// InviteeEmail is plain text; no customer profile is attached here.
        /// </summary>
        public string InviteeEmail { get; set; }
    }
}
