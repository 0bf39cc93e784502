/*
 * Holds the current round game during course play, the selected hole and the user's last location,
 * and raises an event when the game loads or updates, when a score, the selected hole or the
 * location changes. Score edits go in as a ScoreUpdateRequest, and CreateScoreChangeContext builds
 * the change for one hole from an outing round, optionally narrowed to one player round.
 */
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface IRoundGameManager
{
	event EventHandler RoundGameLoaded;
	event EventHandler RoundGameUpdated;
	event EventHandler RoundScoreChanged;
	event EventHandler SelectedHoleChanged;
	event EventHandler UserLocationChanged;

	RoundGame RoundGame { get; }
	int? SelectedHole { get; set; }
	LocationData LastUserLocation { get; set; }
	Task UpdateScoresAsync(ScoreUpdateRequest scoreUpdateRequest);
	HoleScoreChange CreateScoreChangeContext(int holeNumber, GolfOutingRoundDetail outingRound, int? playerRoundId = null);
	Task LoadRoundDataIfNeededAsync(bool triggerEvent = true, bool force = false);
}
