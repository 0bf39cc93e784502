/*
 * Adds a gender to the setup tee marker item so the watch can show slope and rating text from the
 * matching rating set.
 */
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Mobile.Models.Enumerations;

namespace CyleRa.Compete.WatchApp.CoursePlay.Models;

public class WatchTeeMarkerItem : SetupTeeMarkerItem
{
    public Gender Gender { get; set; }
    /// <summary>
    /// Any gender other than Female uses the male rating. A missing Data or rating shows 0, as in
    /// "Slope: 0".
    /// </summary>
    public string SlopeText => Gender == Gender.Female
        ? $"Slope: {Data?.GetRatingFemale()?.Slope ?? 0}"
        : $"Slope: {Data?.GetRatingMale()?.Slope ?? 0}";

    public string RatingText => Gender == Gender.Female
        ? $"Rating: {Data?.GetRatingFemale()?.Rating ?? 0}"
        : $"Rating: {Data?.GetRatingMale()?.Rating ?? 0}";

}
