/*
 * Query parameter types for invite searches: one filters across several invite types and statuses,
 * and the other asks for invites of one type tied to ReferenceId.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    public class BasicInviteQuery : SearchQuery
    {
        public bool IncludeExpired { get; set; }

        public InviteType[] InviteTypes { get; set; }

        public InviteStatus[] InviteStatuses { get; set; }
    }

    public class ItemInviteQuery : SearchQuery
    {
        public InviteType InviteType { get; set; }
        public int ReferenceId { get; set; }
        
        public InviteStatus[] InviteStatuses { get; set; }
    }
}
