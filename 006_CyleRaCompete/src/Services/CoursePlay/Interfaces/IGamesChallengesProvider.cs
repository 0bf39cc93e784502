/*
 * Fetches the side games for one round, named by outing id and outing round id, and reports
 * whether handicap scoring applies.
 */
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface IGamesChallengesProvider
{
	Task<GamesChallenges> GetRoundSideGames(int outingID, int outingRoundID);
	bool UsesHandicapScoring { get; }
}
