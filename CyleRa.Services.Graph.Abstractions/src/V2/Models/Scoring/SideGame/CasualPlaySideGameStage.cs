/*
 * One stage of a side game, with its position given by StageOrder and a name.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class CasualPlaySideGameStage
    {
        [DataMember]
        public int StageOrder { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
