/*
 * Lifetime figures for a player: unrounded average putts and gross strokes, and best and worst
 * total gross as integers.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.Stats
{
    [DataContract]
    public class PlayerRoundLifetimeAverages
    {
        [DataMember]
        public decimal AveragePuttsUnRounded { get; set; }

        [DataMember]
        public decimal AverageGrossStrokesUnRounded { get; set; }

        [DataMember]
        public int BestTotalGross { get; set; }

        [DataMember]
        public int WorstTotalGross { get; set; }
    }
}
