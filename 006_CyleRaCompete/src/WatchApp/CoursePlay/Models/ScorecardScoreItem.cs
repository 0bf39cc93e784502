/*
 * Watch score item that extends the shared scorecard score item with display strings for par,
 * handicap, yardage and the shown score, plus the score image chosen for gross or net scoring.
 */
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.Models
{
    public class ScorecardScoreItem : Compete.CoursePlay.Models.ScorecardScoreItem
    {
        #region Properties

        public string HoleParText { get; set; }

        public string HoleHandicapText { get; set; }

        public string HoleYardsText { get; set; }

        public string HoleScoreText { get; set; }

        public ScoreImage HoleScoreImage { get; set; }

        #endregion
    }
}
