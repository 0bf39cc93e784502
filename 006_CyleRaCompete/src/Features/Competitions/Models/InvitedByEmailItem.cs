/*
 * Invite list row for someone invited by email, adding only the address to the shared invite
 * fields.
 */
namespace CyleRa.Compete.Features.Competitions.Models
{
    public class InvitedByEmailItem : BaseInviteItem
    {
        public string Email { get; set; }
    }
}
