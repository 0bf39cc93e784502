using System.Collections.Generic;
using System.Linq;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// A whole round's scorecard: the hole headers and the players' rows by tee group. Out totals
    /// cover holes 1-9, in totals holes 10-18, each present only when the card has such holes.
    /// </summary>
    public class RoundScorecard
    {
        public GolfOutingRoundDetail OutingRound { get; set; }

        public string CourseName { get; set; }

        public string CompetitionName { get; set; }

        public bool UseHandicapScoring { get; set; }

        public ScoringFormat ScoringFormat { get; set; }

        public bool HasMultiplePars { get; set; }

        public IList<HoleDetail> HoleDetails { get; set; }

        public IList<GroupPlayersScorecard> ScorecardsGroups { get; set; }

        public bool HasOutTotals => HoleDetails?.Any(x => x != null && x.HoleNumber <= 9) ?? false;

        public bool HasInTotals => HoleDetails?.Any(x => x != null && x.HoleNumber > 9) ?? false;

        public int ParsOutMale => OutHoles.Sum(x => x.MaleHolePar);

        public int ParsOutFemale => OutHoles.Sum(x => x.FemaleHolePar);

        public int ParsInMale => InHoles.Sum(x => x.MaleHolePar);

        public int ParsInFemale => InHoles.Sum(x => x.FemaleHolePar);

        private IEnumerable<HoleDetail> OutHoles => HoleDetails?.Where(x => x != null && x.HoleNumber <= 9) ?? Enumerable.Empty<HoleDetail>();

        private IEnumerable<HoleDetail> InHoles => HoleDetails?.Where(x => x != null && x.HoleNumber > 9) ?? Enumerable.Empty<HoleDetail>();
    }
}
