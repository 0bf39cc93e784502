using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Invite
{
    /// <summary>
    /// An invite to keep score on a shared scorecard.
    /// </summary>
    public class SharedScorecardInvite : InviteBase
    {
        public int SharedScorecardId { get; set; }
        public int? InviteePlayerRoundId { get; set; }
    }
}
