/*
 * Extends the inherited round scoring cache contract with asynchronous reading and writing of the
 * RoundSettings for a competition round.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface ICompeteRoundScoringCache: IRoundScoringCache
{
    Task<RoundSettings> GetRoundSettings();
    Task SetRoundSettings(RoundSettings settings);
}
