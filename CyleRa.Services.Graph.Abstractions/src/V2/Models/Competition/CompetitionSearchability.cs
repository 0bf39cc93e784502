/*
 * Whether a competition shows in search or is reached only through a join code or invite.
 */
namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum CompetitionSearchability
    {
        PublicSearchable = 0,
        ByJoinCodeOrInvite = 1,
    }
}
