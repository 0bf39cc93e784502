/*
 * Moves several outing players into tee groups at once; each assignment pairs a GolfOutingPlayerId
 * with a GolfOutingRoundTeeGroupId.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class AssignPlayersToTeeGroupsRequest
    {
        [DataMember]
        public List<PlayerTeeGroupAssignment> Assignments { get; set; }

        /// <summary>Moves one outing player into one tee group.</summary>
        [DataContract]
        public class PlayerTeeGroupAssignment
        {
            /// <summary>
            /// Both ids are plain ints, so an omitted one reads as zero.
            /// </summary>
            [DataMember]
            public int GolfOutingPlayerId { get; set; }

            [DataMember]
            public int GolfOutingRoundTeeGroupId { get; set; }
        }
    }
}
