/*
 * Rates a golfer's skill from Unspecified, zero, up to TournamentChamp.
 */
namespace Cylera.Social.Model
{
	public enum SkillLevel
	{
		Unspecified = 0,
		Duffer = 1,
		Beginner = 2,
		Intermediate = 3,
		Advanced = 4,
		LocalLegend = 5,
		TournamentChamp = 6
	}
}
