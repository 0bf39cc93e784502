/*
 * Returns a round's hole score statistics together with the player's lifetime round averages in
 * one DataContract body.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.Stats;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class GetPlayerRoundStatsSummaryResponse
    {
        [DataMember]
        public PlayerRoundHoleScoreStats HoleScoreStats { get; set; }

        [DataMember]
        public PlayerRoundLifetimeAverages RoundLifetimeAverages { get; set; }
    }
}
