/*
 * Extends the round scoring service with a scores-and-games provider and two competition steps:
 * validating the round and updating the competition divisions.
 */
using CyleRa.Compete.Services.ScoringEngine.Interfaces;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface ICompeteRoundScoringService : IRoundScoringService
{
	public IScoresGamesProvider ScoresGamesProvider { get; }
	Task ValidateCompetitionRound();
	Task UpdateCompetitionDivisions();
}
