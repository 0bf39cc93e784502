using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Notification.Model.Contract;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Notifications.Model;

namespace Cylera.Mobile.Notification.ViewModel.Notification
{
    /// <summary>
    /// One tab of the notification feed: the first load fetches initialLoadLimit entries and marks
    /// them all seen, each further load appends continuousLoadLimit more, and entries of the last
    /// recentDaysCount days are shown apart from older ones. Failures go to HandleError.
    /// </summary>
    public abstract class NotificationViewModel
    {
        protected readonly INotificationViewManager viewManager;
        protected readonly INotificationService notificationService;
        protected readonly INotificationGeneralProvider generalProvider;
        protected readonly int initialLoadLimit;
        protected readonly int continuousLoadLimit;
        protected readonly int recentDaysCount;
        protected readonly List<CustomerNotificationResponse> notifications = new List<CustomerNotificationResponse>();

        public NotificationTabTypeEnum TabType { get; }

        public bool CanLoadMore { get; protected set; }

        protected NotificationViewModel(INotificationViewManager viewManager, INotificationService notificationService,
            INotificationGeneralProvider generalProvider, int initialLoadLimit, int continuousLoadLimit, int recentDaysCount,
            NotificationTabTypeEnum tabType)
        {
            this.viewManager = viewManager;
            this.notificationService = notificationService;
            this.generalProvider = generalProvider;
            this.initialLoadLimit = initialLoadLimit;
            this.continuousLoadLimit = continuousLoadLimit;
            this.recentDaysCount = recentDaysCount;
            TabType = tabType;
        }

        /// <summary>
        /// Reloads the first page and marks the whole feed seen, which refreshes the unseen count.
        /// </summary>
        public virtual Task LoadAsync() => RunAsync(async () =>
        {
            var page = await notificationService.GetNotificaitonsAsync(new NotificationRequest { Offset = 0, Limit = initialLoadLimit });
            notifications.Clear();
            Append(page, initialLoadLimit);
            if (page.Any(n => !n.IsSeen))
            {
                await notificationService.MarkAllSeenNotificationsAsync();
                foreach (var n in page)
                {
                    n.IsSeen = true;
                }
            }
        });

        /// <summary>
        /// Appends the next page, anchored at the newest entry shown so that new arrivals do not shift it.
        /// </summary>
        public virtual Task LoadMoreAsync() => !CanLoadMore ? Task.CompletedTask : RunAsync(async () =>
        {
            var request = new NotificationRequest { Offset = notifications.Count, Limit = continuousLoadLimit, FromId = notifications.FirstOrDefault()?.Id };
            Append(await notificationService.GetNotificaitonsAsync(request), continuousLoadLimit);
        });

        /// <summary>
        /// Marks the entry read (if it is not yet) and opens it.
        /// </summary>
        public virtual Task SelectNotificationAsync(CustomerNotificationResponse notification) => RunAsync(async () =>
        {
            if (!notification.IsRead)
            {
                await notificationService.MarkReadNotificationSetByIdsAsync(new NotificationMarkerRequest { NotificationActivityIds = new List<string> { notification.ActivityId } });
                notification.IsRead = true;
            }
            viewManager.OpenNotification(notification);
        });

        public virtual Task DeleteNotificationAsync(CustomerNotificationResponse notification) => RunAsync(async () =>
        {
            await notificationService.DeleteNotificationByIdAsync(new NotificationDeleteRequest { NotificationActivityId = notification.Id });
            notifications.Remove(notification);
        });

        /// <summary>
        /// The web address of a sender's avatar, for the rows.
        /// </summary>
        public string GetUserImageUrl(string avatar) => generalProvider.GetUserImageUrl(avatar);

        protected abstract void HandleError(Exception e);

        private void Append(IList<CustomerNotificationResponse> page, int limit)
        {
            notifications.AddRange(page.Where(n => notifications.All(shown => shown.Id != n.Id)));
            CanLoadMore = page.Count >= limit;
        }

        private async Task RunAsync(Func<Task> action)
        {
            viewManager.ShowLoading(true);
            try
            {
                await action();
                var since = DateTime.UtcNow.AddDays(-recentDaysCount);
                var recent = notifications.Where(n => n.Time?.ToUniversalTime() >= since).ToList();
                viewManager.ShowNotifications(recent, notifications.Except(recent).ToList(), CanLoadMore);
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            finally
            {
                viewManager.ShowLoading(false);
            }
        }
    }
}
