using System;
using System.Threading.Tasks;

namespace Cylera.Social.Services
{
    /// <summary>
    /// The social badge: pending friend requests plus invites to play.
    /// </summary>
    public interface INotificationService
    {
        event EventHandler<int> NotificationCountRefreshed;

        void RefreshCountIfNeeded(int maxSecondsCache, bool force);

        Task<int> GetNotificationCountAsync();
    }
}
