/*
 * Adds a tee group to an outing round with a name, a player cap and a UTC tee-off time.
 */
using System;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class CreateGolfOutingRoundTeeGroupRequest
    {
        [DataMember]
        public string TeeGroupName { get; set; }

        [DataMember]
        public int MaxPlayerCount { get; set; }

        [DataMember]
        public DateTime TeeOffTimeUtc { get; set; }
    }
}
