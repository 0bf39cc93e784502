/*
 * Links an outing player to a stake, together with that player's join status.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeStakePlayer
    {
        [DataMember]
        public int GolfOutingPlayerId { get; set; }

        [DataMember]
        public ChallengeStakePlayerStatus ChallengeStakePlayerStatus { get; set; }
    }
}
