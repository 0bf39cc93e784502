/*
 * Describes a golfer in a round for display, combining profile data with the round, the course,
 * the chosen tee marker, and flags for captaincy, removal and linked handicap. Yardage and
 * handicap text are worked out from those properties each time they are read.
 */
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Compete.Social.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.Util;
using CustomerGender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class RoundGolferItem : CustomerProfileViewItem
    {
        public PlayerRoundDetail PlayerRound { get; set; }
        public GolfCourseDetail GolfCourse { get; set; }
        public TeeMarker TeeMarker { get; set; }
        public bool IsCaptain { get; set; }
        public bool CanRemove { get; set; }
        public bool HasLinkedHandicap { get; set; }
        public bool LinkedHandicapEnabled { get; set; }
        /// <summary>
        /// Any player gender other than male, including none, is measured on the female yardage; no
        /// tee marker gives 0.
        /// </summary>
        public int TotalDistanceYards => TeeMarker?.GetTotalDistanceYards(PlayerRound?.PlayerGender == CustomerGender.Male ? Gender.Male : Gender.Female) ?? 0;
        public string TeeMarkerText => $"{TeeMarker?.Name ?? string.Empty} ({TotalDistanceYards} yds)";
        /// <summary>
        /// Only handicap-scored rounds show text, prefixed CH when the linked handicap is enabled
        /// and HCP otherwise; other rounds give null.
        /// </summary>
        public string CourseHandicapText => 
            PlayerRound?.IsHandicapScoring() == true ? $"{(LinkedHandicapEnabled ? "CH" : "HCP")} {PlayerRound?.PlayingHandicap.GetChText()}" : null;
    }

    public class RoundTeeMarkerItem : SetupTeeMarkerItem
    {
        public RoundTeeMarkerItem()
        {
        }
    }
}
