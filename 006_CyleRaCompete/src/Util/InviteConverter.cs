using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Reads an invite as the competition, outing or shared-scorecard invite its "$type" names.
    /// </summary>
    public class InviteConverter : TypeDiscriminatorConverter<InviteBase>
    {
        protected override Type[] SubTypes { get; } = { typeof(CompetitionInvite), typeof(GolfOutingInvite), typeof(SharedScorecardInvite) };
    }
}
