/*
 * A placing in a stake as a number, plus a flag that is set when the placing is shared.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeStakeRank
    {
        [DataMember]
        public int Rank { get; set; }

        [DataMember]
        public bool Tied { get; set; }
    }
}
