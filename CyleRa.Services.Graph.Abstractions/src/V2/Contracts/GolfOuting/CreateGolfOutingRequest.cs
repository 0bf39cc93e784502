/*
 * Creates a golf outing with a title, a player cap, an optional round handicap index, its rounds
 * and tee group templates.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class CreateGolfOutingRequest
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int MaxPlayerCount { get; set; }

        [DataMember]
        public decimal? RoundHandicapIndex { get; set; }

        /// <summary>
        /// Each round is a full CreateGolfOutingRoundRequest, so course, handicap percentage, hole
        /// type and tee time are set per round.
        /// </summary>
        [DataMember]
        public IList<CreateGolfOutingRoundRequest> Rounds { get; set; }

        [DataMember]
        public IList<TeeGroupTemplate> TeeGroups { get; set; }

        /// <summary>A tee group the new outing's rounds start with.</summary>
        [DataContract]
        public class TeeGroupTemplate
        {
            [DataMember]
            public string TeeGroupName { get; set; }

            [DataMember]
            public int MaxPlayerCount { get; set; }
        }
    }
}
