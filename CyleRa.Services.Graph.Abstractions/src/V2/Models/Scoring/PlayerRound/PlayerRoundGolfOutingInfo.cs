/*
 * Links a player round to its outing, outing round, outing player and tee group; only the tee
 * group id is nullable.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    [DataContract]
    public class PlayerRoundGolfOutingInfo
    {
        [DataMember]
        public int GolfOutingId { get; set; }

        [DataMember]
        public int GolfOutingRoundId { get; set; }

        [DataMember]
        public int GolfOutingPlayerId { get; set; }

        [DataMember]
        public int? GolfOutingRoundTeeGroupId { get; set; }
    }
}
