/*
 * Bundles an EditPlayerRoundRequest with the player round id it targets and a nullable competition
 * id.
 */
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Common;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class UpdatePlayerRound
	{
		public int PlayerRoundId { get; set; }
		public int? CompetitionId { get; set; }
		public EditPlayerRoundRequest Request { get; set; }
	}
}
