/*
 * Tee group within an outing round: id, parent round id, name, player cap, UTC tee-off time and
 * the players in it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    [DataContract]
    public class GolfOutingRoundTeeGroup
    {
        [DataMember]
        public int TeeGroupId { get; set; }

        [DataMember]
        public int GolfOutingRoundId { get; set; }

        [DataMember]
        public string TeeGroupName { get; set; }

        [DataMember]
        public int MaxPlayerCount { get; set; }

        [DataMember]
        public DateTime TeeOffTimeUtc { get; set; }

        /// <summary>
        /// A concrete List, unlike the IList members elsewhere; nothing in this class checks its
        /// count against MaxPlayerCount.
        /// </summary>
        [DataMember]
        public List<GolfOutingRoundPlayer> Players { get; set; }
    }
}
