/*
 * Full view of a golf outing: title, player cap, join code, three access flags, and paged lists of
 * its players and its round summaries.
 */
using System.Runtime.Serialization;
using Golf.Abstractions.Paging;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    [DataContract]
    public class GolfOutingDetail
    {
        [DataMember]
        public int GolfOutingId { get; set; }

        [DataMember]
        public string Title { get; set; }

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

        /// <summary>
        /// Paged, so a single response may hold only part of the player list.
        /// </summary>
        [DataMember]
        public PagingResult<GolfOutingPlayer> PlayerListPaginated { get; set; }

        [DataMember]
        public PagingResult<GolfOutingRoundSummary> RoundSummariesPaginated { get; set; }
    }
}
