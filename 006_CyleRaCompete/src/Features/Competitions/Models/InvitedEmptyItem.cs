/*
 * Invite list row that carries a message text and no person data beyond the shared fields.
 */
namespace CyleRa.Compete.Features.Competitions.Models
{
    public class InvitedEmptyItem : BaseInviteItem
    {
        public string Message { get; set; }
    }
}
