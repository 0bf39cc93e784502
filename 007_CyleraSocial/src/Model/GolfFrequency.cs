/*
 * Says how often a golfer plays; zero, the default, is Unspecified.
 */
namespace Cylera.Social.Model
{
	public enum GolfFrequency
	{
		Unspecified = 0,
		OncePerYear = 1,
		OnceEveryThreeMonths = 2,
		OncePerMonth = 3,
		OncePerWeek = 4,
		FewTimesPerWeek = 5
	}
}
