/*
 * Adds two UpdateRoundScore overloads to IRoundScoringService. Each builds a HoleScoreRequests
 * dictionary, either from one hole score or from a ScoreUpdateRequest, and passes it to the
 * service's own UpdateRoundScore overload.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.ScoringEngine.Interfaces
{
	public static class RoundScoringServiceExtensions
	{
		public static Task UpdateRoundScore(this IRoundScoringService roundScoringService, int playerRoundId, SetHoleScoreRequest holeScoreRequest)
		{
			// The request is built before the service is checked, so a null holeScoreRequest
			// throws ArgumentNullException even when the service is null.
			var updateScoreRequest = HoleScoreRequests.Create(playerRoundId, holeScoreRequest);

			// When the service is null, no call is made and the method returns null instead of a
			// Task.
			return roundScoringService?.UpdateRoundScore(updateScoreRequest);
		}

		public static Task UpdateRoundScore(this IRoundScoringService roundScoringService, ScoreUpdateRequest scoreUpdateRequest)
		{
			var holeScoreRequests = scoreUpdateRequest.GetHoleScoreRequests();

			return roundScoringService?.UpdateRoundScore(holeScoreRequests);
		}
	}
}
