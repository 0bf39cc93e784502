/*
 * Progress state of a game; Unknown is the zero value, so unset fields read as Unknown.
 */
namespace CyleRa.Compete.Services.CoursePlay.Models;

public enum GameStatus
{
	Unknown,      // No info available.
	InProgress,
	Completed,
}
