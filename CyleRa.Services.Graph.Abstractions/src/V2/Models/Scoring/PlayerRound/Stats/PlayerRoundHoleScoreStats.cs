/*
 * Hole scoring statistics as decimals: average strokes overall, per nine and per par, average
 * putts, fairway and green rates, and the share of holes at each score from albatross to triple
 * bogey.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.Stats
{
    [DataContract]
    public class PlayerRoundHoleScoreStats
    {
        /// <summary>
        /// Decimal throughout, so averages keep their fractions, for example 4.35 strokes.
        /// </summary>
        [DataMember]
        public decimal AverageStrokesOverall { get; set; }

        [DataMember]
        public decimal AverageStrokesFrontNine { get; set; }

        [DataMember]
        public decimal AverageStrokesBackNine { get; set; }

        [DataMember]
        public decimal AverageStrokesPar3 { get; set; }

        [DataMember]
        public decimal AverageStrokesPar4 { get; set; }

        [DataMember]
        public decimal AverageStrokesPar5 { get; set; }

        [DataMember]
        public decimal AveragePutts { get; set; }

        /// <summary>
        /// FairwayHitPercent and GreensInRegulation are separate decimals, and nothing here ties
        /// them to hole counts.
        /// </summary>
        [DataMember]
        public decimal FairwayHitPercent { get; set; }

        [DataMember]
        public decimal GreensInRegulation { get; set; }

        /// <summary>
        /// The score shares stop at triple bogey; there is no field for worse scores.
        /// </summary>
        [DataMember]
        public decimal PercentAlbatross { get; set; }

        [DataMember]
        public decimal PercentEagle { get; set; }

        [DataMember]
        public decimal PercentBirdie { get; set; }

        [DataMember]
        public decimal PercentPar { get; set; }

        [DataMember]
        public decimal PercentBogey { get; set; }

        [DataMember]
        public decimal PercentDoubleBogey { get; set; }

        [DataMember]
        public decimal PercentTripleBogey { get; set; }
    }
}
