/*
 * Holds a round's games challenges and the list of challenge results as plain settable properties;
 * nothing on this contract loads or computes them.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface IFinalResultsService
{
	public GamesChallenges GamesChallenges { get; set; }
	public IList<ChallengeResult> ChallengeResults { get; set; }
}
