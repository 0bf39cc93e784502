/*
 * Carries a refreshed invitation list; Count treats a null list as zero.
 */
namespace CyleRa.Compete.Services.Invites.Models
{
    public class CompeteInvitationEventArgs : EventArgs
    {
        public IReadOnlyList<InvitationBase> Invitations { get; internal set; }

        public int Count => Invitations?.Count ?? 0;
    }
}
