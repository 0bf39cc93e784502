/*
 * Mutable round settings in which each value is paired with an Editable and a Hidden flag that the
 * view reads to decide whether the user may change or see it. Course, tees and the other nullable
 * values may be left null when nothing is chosen.
 */
using CyleRa.Compete.CoursePlay.Interfaces;

using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class RoundConfiguration : IRoundConfiguration
    {
        public int? SelectedCourseId { get; set; }
        public bool SelectedCourseEditable { get; set; }
        public bool SelectedCourseHidden { get; set; }

        public RoundType? RoundType { get; set; }
        public bool RoundTypeEditable { get; set; }
        public bool RoundTypeHidden { get; set; }

        public int? StartingHole { get; set; }
        public bool StartingHoleEditable { get; set; }
        public bool StartingHoleHidden { get; set; }

        /// <summary>
        /// Male and female tee selections are kept apart so each gender can get its own default,
        /// but they share one pair of flags.
        /// </summary>
        public TeeMarker SelectedMaleTees { get; set; }

        public TeeMarker SelectedFemaleTees { get; set; }
        public bool SelectedTeesEditable { get; set; }
        public bool SelectedTeesHidden { get; set; }

        public GameFormat? GameFormat { get; set; }
        public bool GameFormatEditable { get; set; }
        public bool GameFormatHidden { get; set; }

        public bool? HandicapOn { get; set; }
        public bool HandicapOnEditable { get; set; }
        public bool HandicapOnHidden { get; set; }

        public bool GolfersEditable { get; set; }
        public bool GolfersHidden { get; set; }

        /// <summary>
        /// The internal constructor keeps code outside this assembly from creating instances, so it
        /// gets them from RoundConfigFactory.
        /// </summary>
        internal RoundConfiguration()
        {
        }
    }
}
