/*
 * Invite kinds with explicit values 0 to 2, so the numbers stay fixed.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Invite
{
    public enum InviteType
    {
        CompetitionInvite = 0,
        GolfOutingInvite = 1,
        SharedScoreCard = 2,
    }
}
