/*
 * Provides the round scorecard, fetched fresh by default or from cache when fetchFromCache is
 * true, and applies edits to a player round named by its id.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface IRoundScorecardProvider
{
	Task<RoundScorecard> GetRoundScorecard(bool fetchFromCache = false);
	Task UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request);
}
