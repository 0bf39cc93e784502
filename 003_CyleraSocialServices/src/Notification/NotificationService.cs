/*
 * Combines pending play-invite and friend-request counts into one notification total. The
 * constructor subscribes to both services' CountRefreshed events, and each handler stores its
 * latest count and raises NotificationCountRefreshed with the sum. RefreshCountIfNeeded limits
 * refetches by elapsed time and runs GetNotificationCountAsync in the background with its result
 * discarded, so listeners hear only through the two handlers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Cylera.Social.Services.Notification
{
    public class NotificationService : INotificationService
    {
        protected readonly IInvitePlayService invitePlayService;
        protected readonly IFriendRequestService friendRequestService;
        protected int countInvites;
        protected int countFriendReq;
        /// <summary>
        /// Starts at default(DateTimeOffset), so the first RefreshCountIfNeeded call always finds
        /// the cache expired.
        /// </summary>
        protected DateTimeOffset lastRefeshedCountTime;
        public event EventHandler<int> NotificationCountRefreshed;
       

        public NotificationService(IInvitePlayService invitePlayService, IFriendRequestService friendRequestService)
        {
            this.invitePlayService = invitePlayService;
            this.friendRequestService = friendRequestService;
            invitePlayService.CountRefreshed += OnCountInvitesRefreshed;
            friendRequestService.CountRefreshed += OnCountFriendReqRefreshed;
        }

        public void OnCountInvitesRefreshed(object sender, int e)
        {
            this.countInvites = e;
            this.RefreshTotal();
        }

        public void OnCountFriendReqRefreshed(object sender, int e)
        {
            this.countFriendReq = e;
            this.RefreshTotal();
        }  

        public virtual void RefreshCountIfNeeded(int maxSecondsCache, bool force)
        {
            var secondsPassed = DateTimeOffset.Now - lastRefeshedCountTime;
            // With maxSecondsCache 30, a refresh 20 seconds ago is skipped unless force is set,
            // while one 31 seconds ago starts a fetch.
            var preformRefresh = force || secondsPassed.TotalSeconds > maxSecondsCache;
            if (preformRefresh)
            {
                
                // The timestamp is set before the fetch starts, so later calls inside the window
                // start no second fetch even if this one fails.
                lastRefeshedCountTime = DateTimeOffset.Now;
                _ = Task.Run(() => this.GetNotificationCountAsync());
            }
        }

        public async Task<int> GetNotificationCountAsync()
        {
            int total = 0;
            // Both counts are fetched concurrently; any failure is swallowed and 0 is returned,
            // while 2 invites and 3 requests give 5.
            try
            {
                var result = await Task.WhenAll(new[] { invitePlayService.GetInvitesCountAsync(), friendRequestService.GetPendingFriendRequestCountAsync() });
                total = result?.Sum(x => x) ?? 0;
            }
            catch{
            }

            return total;
        }      

        protected void RefreshTotal()
        {
            // A service that has not reported yet adds 0 here.
            this.NotificationCountRefreshed?.Invoke(this, this.countInvites + this.countFriendReq);
        }
    }
}
