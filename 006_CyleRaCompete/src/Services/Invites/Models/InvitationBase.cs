using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Compete.Services.Invites.Models
{
    /// <summary>
    /// Common base so friend requests and graph invites can share one list. The payload lives in
    /// Invitation&lt;T&gt;.
    /// </summary>
    public class InvitationBase
    {
    }

    /// <summary>
    /// Container for the native data type representing the underlying invitation
    /// </summary>
    /// <typeparam name="T">The type of the underlying inviatation</typeparam>
    public class Invitation<T> : InvitationBase
        where T : class
    {
        public T InviteData { get; }

        /// <summary>
        /// A null payload throws, which is why the service filters out null items before wrapping
        /// them.
        /// </summary>
        public Invitation(T inviteData)
        {
            InviteData = inviteData ?? throw new ArgumentNullException(nameof(inviteData));
        }
    }

    public class FriendInvitation : Invitation<FriendRequest>
    {
        public FriendInvitation(FriendRequest inviteData)
            : base(inviteData)
        {
        }
    }

    public class GraphInvitation : Invitation<InviteBase>
    {
        public GraphInvitation(InviteBase inviteData)
            : base(inviteData)
        {
        }
    }
}
