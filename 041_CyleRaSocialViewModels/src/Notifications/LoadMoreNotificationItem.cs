using System;
using System.Linq;

namespace CyleRa.Social.ViewModels.Notifications
{
    /// <summary>
    /// The load more button item.
    /// </summary>
    public class LoadMoreNotificationItem : NotificationItem
    {
        /// <summary>
        /// The button title.
        /// </summary>
        public string Title { get; protected set; }

        /// <summary>
        /// The method to load more.
        /// </summary>       
        protected Action LoadMoreAction { get; }

        /// <summary>
        /// Creates a new instance of LoadMoreNotificationItem class.
        /// </summary>  
        public LoadMoreNotificationItem(string title, Action loadMoreAction)
        {
            // A null action is allowed, and LoadMore then does nothing.
            this.Title = title;
            this.LoadMoreAction = loadMoreAction;
        }

        /// <summary>
        /// Attempts to load more from the data source.
        /// </summary>       
        public virtual void LoadMore() => LoadMoreAction?.Invoke();
    }
}
