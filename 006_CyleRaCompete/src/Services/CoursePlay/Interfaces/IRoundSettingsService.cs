/*
 * Loads and saves RoundSettings and raises RoundSettingsChanged; the property has no setter, so
 * callers cannot swap the settings object itself.
 */
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces;

public interface IRoundSettingsService
{
	event EventHandler RoundSettingsChanged;
	RoundSettings RoundSettings { get; }
	Task LoadRoundSettings();
	Task SaveRoundSettings();
}
