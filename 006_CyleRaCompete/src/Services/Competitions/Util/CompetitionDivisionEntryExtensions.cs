using System.Linq;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.Competitions.Util
{
    public static class CompetitionDivisionEntryExtensions
    {
        /// <summary>
        /// The entrant's customer id as text; empty when the entry carries no profile.
        /// </summary>
        public static string GetCustomerId(this CompetitionDivisionEntry entry)
        {
            return entry?.CustomerProfile?.CustomerId.ToString() ?? string.Empty;
        }

        /// <summary>
        /// The player round treated as the entry's default, like the competition's default round: the first one.
        /// </summary>
        public static CompetitionDivisionEntryPlayerRound GetDefaultPlayerRound(this CompetitionDivisionEntry entry)
        {
            return entry?.PlayerRounds?.FirstOrDefault();
        }
    }
}
