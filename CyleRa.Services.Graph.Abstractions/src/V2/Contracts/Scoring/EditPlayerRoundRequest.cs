/*
 * Replaces a player round's display name, the player's gender, email and handicap, and the round's
 * handicap percentage, notes, starting hole, tee marker and UTC tee time.
 */
using System;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class EditPlayerRoundRequest
    {
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gender and PlayerHandicap are nullable here, while HandicapPercentage and StartingHole
        /// are plain bytes, so omitting either of those two reads as zero.
        /// </summary>
        [DataMember]
        public Gender? Gender { get; set; }

        [DataMember]
        public string PlayerEmailAddress { get; set; }

        [DataMember]
        public float? PlayerHandicap { get; set; }

        [DataMember]
        public byte HandicapPercentage { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public byte StartingHole { get; set; }

        [DataMember]
        public string TeeMarker { get; set; }

        [DataMember]
        public DateTime TeeTimeUtc { get; set; }
    }
}
