using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Invite
{
    /// <summary>
    /// An invite to a golf outing.
    /// </summary>
    public class GolfOutingInvite : InviteBase
    {
        public GolfOutingDetail GolfOutingDetail { get; set; }
    }
}
