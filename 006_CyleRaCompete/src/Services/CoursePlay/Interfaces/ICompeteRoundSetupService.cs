/*
 * Adds a settable starting hole to the inherited round setup contract.
 */
using CyleRa.Compete.Services.ScoringEngine.Interfaces;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface ICompeteRoundSetupService : IRoundSetupService
{
	int StartingHole { get; set; }
}
