using CyleRa.Compete.CoursePlay.Util;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// A player's score on one hole, or a subtotal when the scorecard builds out/in/total cells.
    /// </summary>
    public class HoleScore
    {
        public int HoleNumber { get; set; }

        public int? GrossScore { get; set; }

        public int GrossToPar { get; set; }

        public int? NetScore { get; set; }

        public int NetToPar { get; set; }

        public int? PointsScore { get; set; }

        public int? StrokeAdjustment { get; set; }

        /// <summary>
        /// Circles and squares for the gross score relative to par; none until the hole has a
        /// score.
        /// </summary>
        public ScoreImage GrossScoreImage => GrossScore > 0 ? ScoreImageUtil.GetScoreImage(GrossToPar) : ScoreImage.None;

        /// <summary>
        /// Circles and squares for the net score relative to par; none until the hole has a net
        /// score.
        /// </summary>
        public ScoreImage NetScoreImage => GrossScore > 0 && NetScore > 0 ? ScoreImageUtil.GetScoreImage(NetToPar) : ScoreImage.None;
    }
}
