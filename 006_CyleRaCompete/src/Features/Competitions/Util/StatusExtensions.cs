/*
 * Maps a competition status to its display name. Open, Cancelled and Completed return their own
 * enum names via nameof, and any other value returns an empty string.
 */
using GraphCompetition = CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Features.Competitions.Util
{
    public static class StatusExtensions
    {
        public static string GetName(this GraphCompetition.CompetitionStatus competitionStatus) =>
            competitionStatus switch
            {
                GraphCompetition.CompetitionStatus.Open => nameof(GraphCompetition.CompetitionStatus.Open),
                GraphCompetition.CompetitionStatus.Cancelled => nameof(GraphCompetition.CompetitionStatus.Cancelled),
                GraphCompetition.CompetitionStatus.Completed => nameof(GraphCompetition.CompetitionStatus.Completed),
                _ => string.Empty
            };
    }
}
