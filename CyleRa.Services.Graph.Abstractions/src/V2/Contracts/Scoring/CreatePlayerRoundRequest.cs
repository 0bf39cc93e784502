/*
 * Starts a player round from a UTC tee time, tee marker, notes, optional starting hole and round
 * type, and optionally a tee group or an off-platform contact.
 */
using System;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    /// <summary>Creates a player round; the outing routes and the player-round routes send the same body.</summary>
    [DataContract]
    public class CreatePlayerRoundRequest
    {
        [DataMember]
        public DateTime TeeTimeUtc { get; set; }

        [DataMember]
        public string TeeMarkerName { get; set; }

        [DataMember]
        public string Notes { get; set; }

        /// <summary>
        /// Null leaves the starting hole unset; as a byte it is capped at 255.
        /// </summary>
        [DataMember]
        public byte? StartingHole { get; set; }

        [DataMember]
        public RoundType RoundType { get; set; }

        [DataMember]
        public int? TeeGroupId { get; set; }

        [DataMember]
        public int? OffPlatformContactId { get; set; }
    }
}
