/*
 * Preset choices for a round: course, round type, starting hole, male and female tees, game format
 * and handicap. Each choice is paired with Editable and Hidden flags that tell setup screens
 * whether the user may change it or see it. Golfers have only the two flags and no value. The
 * nullable values may arrive without a preset.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.Interfaces
{
    public interface IRoundConfiguration
    {
        int? SelectedCourseId { get; }
        bool SelectedCourseEditable { get; }
        bool SelectedCourseHidden { get; }
        RoundType? RoundType { get; }
        bool RoundTypeEditable { get; }
        bool RoundTypeHidden { get; }
        int? StartingHole { get; }
        bool StartingHoleEditable { get; }
        bool StartingHoleHidden { get; }
        /// <summary>
        /// Tees are chosen per gender, but one pair of flags, SelectedTeesEditable and
        /// SelectedTeesHidden, governs both tee choices.
        /// </summary>
        TeeMarker SelectedMaleTees { get; }
        TeeMarker SelectedFemaleTees { get; }
        bool SelectedTeesEditable { get; }
        bool SelectedTeesHidden { get; }
        GameFormat? GameFormat { get; }
        bool GameFormatEditable { get; }
        bool GameFormatHidden { get; }
        bool? HandicapOn { get; }
        bool HandicapOnEditable { get; }
        bool HandicapOnHidden { get; }
        bool GolfersEditable { get; }
        bool GolfersHidden { get; }
    }
}
