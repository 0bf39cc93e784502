using System.Collections.Generic;
using Cylera.Notifications.Model;

namespace Cylera.Mobile.Notification.ViewModel.Notification
{
    /// <summary>
    /// The screen of a notification list.
    /// </summary>
    public interface INotificationViewManager
    {
        void ShowLoading(bool isLoading);

        /// <summary>
        /// The whole list so far, newest first: entries of the recent days apart from the earlier
        /// ones; canLoadMore is false once the feed has no further page.
        /// </summary>
        void ShowNotifications(IList<CustomerNotificationResponse> recent, IList<CustomerNotificationResponse> earlier, bool canLoadMore);

        /// <summary>
        /// Goes where the tapped notification leads (it is already marked read).
        /// </summary>
        void OpenNotification(CustomerNotificationResponse notification);
    }
}
