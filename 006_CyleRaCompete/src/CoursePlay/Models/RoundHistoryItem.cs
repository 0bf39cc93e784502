/*
 * Turns a player round summary into history row text: gross score, course name, holes played
 * through, and the tee time as a short date, an upper-case month abbreviation and a two-digit day.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class RoundHistoryItem : ViewItem<PlayerRoundSummary>
    {
        public string ScoreText => ScorecardUtil.GetStringValue(Data?.TotalGrossStrokes, true);
        public string CourseNameText => Data?.GolfCourse?.DisplayName;
        /// <summary>
        /// With no data this still reads " Holes", since the missing value interpolates as empty.
        /// </summary>
        public string HoleCountText => $"{Data?.ThruHole} Holes";
        public string DateText => Data?.TeeTimeUtc == null ? null : $"{Data.TeeTimeUtc.ToShortDateString()}";
        public string DateMonthText => Data?.TeeTimeUtc == null ? null : Data.TeeTimeUtc.ToString("MMM").ToUpper();
        public string DateDayText => Data?.TeeTimeUtc == null ? null : Data.TeeTimeUtc.ToString("dd").ToUpper();
        public bool ScoredInProvider => Data?.ScoredInProvider != null;
        public bool IsUSGAVerifiedCourse { get; set; }
    }
}
