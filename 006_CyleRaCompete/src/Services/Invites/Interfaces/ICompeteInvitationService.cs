/*
 * Contract for loading invitations and answering friend and invite requests. The same refresh
 * comes in two forms.
 */
using CyleRa.Compete.Services.Invites.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.Invites.Interfaces
{
    public interface ICompeteInvitationService
    {
        event EventHandler<CompeteInvitationEventArgs> InvitationRefreshed;

        /// <summary>
        /// This fire-and-forget refresh hands any exception to onError. The awaitable overload
        /// below returns the list instead. In both, fetchLatest defaults to false.
        /// </summary>
        void RefreshInvitations(Action<Exception> onError = null, bool fetchLatest = false);

        Task<IList<InvitationBase>> RefreshInvitationsAsync(bool fetchLatest = false);

        Task AcceptFriendRequestAsync(Guid customerId);
        Task DeclineFriendRequestAsync(Guid customerId);
        /// <summary>
        /// Non-friend invites are declined by invite type and reference id, not by customer id.
        /// </summary>
        Task DeclineInviteRequestAsync(InviteType inviteType, int referenceId);
    }
}
