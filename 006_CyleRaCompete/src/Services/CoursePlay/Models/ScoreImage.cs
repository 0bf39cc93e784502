/*
 * Counter icon kinds for a hole; None is the zero value, so an unset field shows no icon.
 */
namespace CyleRa.Compete.Services.CoursePlay.Models;

/// <summary>
/// Icons that can be displayed on top of the score counter at a hole.
/// </summary>
public enum ScoreImage
{
	/// <summary> No icon. </summary>
	None = 0,

	Square = 1,

	DoubleSquare = 2,

	Circle = 3,

	DoubleCircle = 4,
}
