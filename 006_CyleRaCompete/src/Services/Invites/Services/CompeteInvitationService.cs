/*
 * Gathers open Graph invites and pending friend requests into one list of InvitationBase wrappers
 * and announces it through InvitationRefreshed. Each raw list is cached separately. A list is
 * refetched only when its cache is empty, when fetchLatest is set, or after a logout or round
 * start clears both caches through the event handlers. Accepting or declining calls the backing
 * services directly. Dispose detaches the handlers attached in the constructor.
 */
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.Invites.Interfaces;
using CyleRa.Compete.Services.Invites.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Services.Invites.Services
{
    public class CompeteInvitationService : ICompeteInvitationService, IDisposable
    {
        protected ICustomerFriendsService FriendRequestService { get; }

        protected IInvitesService InvitesService { get; }

        protected IAuthenticationService AuthService { get; }

        protected IRoundScoringService ScoringService { get; }

        #region Caching

        protected IList<InviteBase> GraphInvites { get; set; }

        protected IList<FriendRequest> FriendRequests { get; set; }

        #endregion

        public CompeteInvitationService(ICustomerFriendsService friendRequestService,
                                        IInvitesService invitesService,
                                        IAuthenticationService authService,
                                        IRoundScoringService scoringService)
        {
            FriendRequestService = friendRequestService ?? throw new ArgumentNullException(nameof(friendRequestService));
            InvitesService = invitesService ?? throw new ArgumentNullException(nameof(invitesService));
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            ScoringService = scoringService ?? throw new ArgumentNullException(nameof(scoringService));

            // These subscriptions keep this instance referenced by the auth and scoring services
            // until Dispose removes them.
            AuthService.LogOutSuccess += OnAuthChanged;
            ScoringService.RoundStarted += OnRoundStarted;
        }

        public virtual void Dispose()
        {
            AuthService.LogOutSuccess -= OnAuthChanged;
            ScoringService.RoundStarted -= OnRoundStarted;
        }

        public event EventHandler<CompeteInvitationEventArgs> InvitationRefreshed;

        /// <summary>
        /// Fire-and-forget: the work runs on the thread pool. Results reach callers only through
        /// InvitationRefreshed, which is raised off the calling thread. Failures reach callers only
        /// through onError, also invoked there; with no onError they are swallowed.
        /// </summary>
        public void RefreshInvitations(Action<Exception> onError = null, bool fetchLatest = false)
        {
            _ = Task.Run(async () => {
                try
                {
                    _ = await RefreshInvitationsAsync(fetchLatest);
                }
                catch (Exception ex)
                {
                    onError?.Invoke(ex);
                }
            });
        }

        public virtual async Task<IList<InvitationBase>> RefreshInvitationsAsync(bool fetchLatest = false)
        {
            // Unauthenticated callers get an empty list, and no event is raised.
            var isAuthenticated = await AuthService.IsAuthenticated();
            if (!isAuthenticated)
            {
                return new List<InvitationBase>();
            }

            // Kick off async request for both types of invitation
            var graphInvitesTask = GetGraphInvitesAsync(fetchLatest);
            var friendInvitesTask = GetFriendRequestsAsync(fetchLatest);
            // Both fetches run concurrently; if either throws, WhenAll rethrows and no event is
            // raised.
            await Task.WhenAll(graphInvitesTask, friendInvitesTask);

            // We're only interested in successful responses
            // If we didn't get any back, then don't show any
            var graphInvites = ToInvitation(graphInvitesTask.Result);
            // The Get methods substitute empty lists, so ToInvitation does not return null here
            // unless an override changes that.
            var friendInvites = ToInvitation(friendInvitesTask.Result);

            // Combine these two invitation lists
            var sortedInvitations = new List<InvitationBase>();
            sortedInvitations.AddRange(graphInvites);
            // Graph invites come first in service order, followed by friend requests newest first;
            // only the friend requests are sorted.
            sortedInvitations.AddRange(friendInvites);

            // Publish the newly refreshed list of invitations to subscribers
            InvitationRefreshed?.Invoke(this, new CompeteInvitationEventArgs
            {
                Invitations = sortedInvitations
            });

            return sortedInvitations;
        }

        public async Task AcceptFriendRequestAsync(Guid customerId)
        {
            await FriendRequestService.AcceptPendingFriendRequestAsync(customerId.ToString());

            // The analytics report is sent only after the call completes without throwing.
            AnalyticsFactory.ReportFriendRequestAccepted();
        }

        public async Task DeclineFriendRequestAsync(Guid customerId)
        {
            await FriendRequestService.DeclineFriendRequestAsync(customerId.ToString());

            AnalyticsFactory.ReportFriendRequestDeclined();
        }

        /// <summary>
        /// Neither this nor the friend request methods touch the cache, so a later refresh needs
        /// fetchLatest to drop the handled item.
        /// </summary>
        public Task DeclineInviteRequestAsync(CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteType inviteType, int referenceId)
        {
            return InvitesService.DeclineInviteAsync(inviteType, referenceId);
        }

        protected virtual void InvalidateCache()
        {
            GraphInvites = null;
            FriendRequests = null;
        }

        protected virtual async Task<IList<InviteBase>> GetGraphInvitesAsync(bool fetchLatest = false)
        {
            // Only page 1 is requested, with at most 100 open, unexpired invites, so any further
            // invites are not returned. A null result or null Items leaves the cache null, so the
            // next call fetches again.
            if (GraphInvites == null || fetchLatest)
            {
                var query = new BasicInviteQuery
                {
                    Page = 1,
                    RecordsPerPage = 100,
                    IncludeExpired = false,
                    InviteStatuses = new[] { InviteStatus.Open }
                };
                var graphInvitesResult = await InvitesService.GetReceivedInvitesAsync(query);
                GraphInvites = graphInvitesResult?.Items;
            }

            return GraphInvites ?? new List<InviteBase>();
        }

        protected virtual async Task<IList<FriendRequest>> GetFriendRequestsAsync(bool fetchLatest = false)
        {
            if (FriendRequests == null || fetchLatest)
            {
                // Grab all pending requests in one go
                var friendInvitesResult = await FriendRequestService.GetFriendRequestsAsync(FriendRequestStatus.Pending, 1, int.MaxValue);
                // As with Graph invites, a null result leaves the cache null and forces a fetch
                // next time.
                FriendRequests = friendInvitesResult?.Items;
            }

            return FriendRequests ?? new List<FriendRequest>();
        }

        protected virtual IList<InvitationBase> ToInvitation(IList<FriendRequest> result)
        {
            // Drops null entries and orders requests by CreatedOnDateTimeUtc, newest first; a null
            // list returns null.
            return result?
                   .Where(x => x != null)
                   .OrderByDescending(x => x.CreatedOnDateTimeUtc)
                   .Select(x => new FriendInvitation(x) as InvitationBase)
                   .ToList();
        }

        protected virtual IList<InvitationBase> ToInvitation(IList<InviteBase> result)
        {
            // Keeps the service order and drops null entries; a null list returns null.
            return result?
                   .Where(x => x != null)
                   .Select(x => new GraphInvitation(x) as InvitationBase)
                   .ToList();
        }

        protected virtual void OnAuthChanged(object sender, EventArgs e)
        {
            // Logout clears both caches, so the next refresh fetches again.
            InvalidateCache();
        }

        protected virtual void OnRoundStarted(object sender, EventArgs e)
        {
            InvalidateCache();
        }
    }
}
