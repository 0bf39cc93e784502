/*
 * Side game together with its stages and its challenge results.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class CasualPlaySideGameDetail : CasualPlaySideGameBase
    {
        [DataMember]
        public IList<CasualPlaySideGameStage> Stages { get; set; }

        [DataMember]
        public IList<ChallengeResult> ChallengeResults { get; set; }
    }
}
