/*
 * Replaces an outing's title, draft state, player cap and join code, along with its invite, public
 * access and score sharing flags.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class EditGolfOutingRequest
    {
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// All the flags are plain bools, so an omitted one reads as false.
        /// </summary>
        [DataMember]
        public bool IsDraft { get; set; }

        [DataMember]
        public int MaxPlayerCount { get; set; }

        [DataMember]
        public string JoinCode { get; set; }

        [DataMember]
        public bool AllowNonAdminInvites { get; set; }

        [DataMember]
        public bool AllowPublicAccess { get; set; }

        [DataMember]
        public bool AllowPublicSharingOfScores { get; set; }
    }
}
