/*
 * Values start at 1, so default(ScoringFormat), which is 0, names neither format.
 */
namespace CyleRa.Compete.Services.CoursePlay.Models;

public enum ScoringFormat
{
	Stroke = 1,
	Stableford = 2
}
