namespace Cylera.Mobile.Notification.ViewModel.Notification
{
    /// <summary>
    /// The tab of the notification centre a NotificationViewModel fills.
    /// </summary>
    public enum NotificationTabTypeEnum
    {
        SocialInteractions,
    }
}
