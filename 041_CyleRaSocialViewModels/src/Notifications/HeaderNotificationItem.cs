namespace CyleRa.Social.ViewModels.Notifications
{
    /// <summary>
    /// The notification header item.
    /// </summary>
    public class HeaderNotificationItem : NotificationItem
    {
        /// <summary>
        /// The header title.
        /// </summary>
        public string Title { get; protected set; }

        /// <summary>
        /// Creates a new instance of HeaderNotificationItem class.
        /// </summary>
        /// <param name="title">The header title.</param>
        public HeaderNotificationItem(string title)
            => this.Title = title;
    }
}
