using System.Collections.Generic;
using System.Linq;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// One player's row on a scorecard: the hole scores and the out (holes 1-9), in (holes 10-18)
    /// and total sums built from them.
    /// </summary>
    public class PlayerScorecard
    {
        public int ScorecardId { get; set; }

        public int PlayerRoundId { get; set; }

        public bool Editable { get; set; }

        public PlayerProfile Player { get; set; }

        public IList<HoleScore> Scores { get; set; }

        public PlayerRoundDetail PlayerRoundDetail { get; set; }

        public int GrossScoreOut => Sum(Out, x => x.GrossScore);

        public int GrossScoreIn => Sum(In, x => x.GrossScore);

        public int GrossScoreTotal => Sum(All, x => x.GrossScore);

        public int NetScoreOut => Sum(Out, x => x.NetScore);

        public int NetScoreIn => Sum(In, x => x.NetScore);

        public int NetScoreTotal => Sum(All, x => x.NetScore);

        public int StablefordScoreOut => Sum(Out, x => x.PointsScore);

        public int StablefordScoreIn => Sum(In, x => x.PointsScore);

        public int StablefordScoreTotal => Sum(All, x => x.PointsScore);

        /// <summary>
        /// Gross strokes relative to par over the scored holes.
        /// </summary>
        public int GrossToPar => Sum(All, x => x.GrossToPar);

        /// <summary>
        /// Net strokes relative to par over the scored holes.
        /// </summary>
        public int NetToPar => Sum(All, x => x.NetToPar);

        private static bool Out(HoleScore score) => score.HoleNumber >= 1 && score.HoleNumber <= 9;

        private static bool In(HoleScore score) => score.HoleNumber >= 10;

        private static bool All(HoleScore score) => true;

        /// <summary>
        /// Sums a value over the scored holes the filter keeps; unplayed padding adds nothing.
        /// </summary>
        private int Sum(System.Func<HoleScore, bool> filter, System.Func<HoleScore, int?> value)
        {
            return Scores?.Where(x => x != null && x.GrossScore > 0 && filter(x)).Sum(x => value(x) ?? 0) ?? 0;
        }
    }
}
