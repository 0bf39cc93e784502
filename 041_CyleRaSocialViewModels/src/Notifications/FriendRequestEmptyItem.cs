/*
 * Placeholder list item for an empty friend-request section: it carries a title, subtitle and
 * button text, and hands the button press to the find-friends callback given at construction.
 */
using System;

namespace CyleRa.Social.ViewModels.Notifications
{
    public class FriendRequestEmptyItem : NotificationItem
    {
        public string Title { get; protected set; }
        public string Subtitle { get; protected set; }
        public string TextBtn { get; protected set; }
        protected Action FindFriendsAction { get; }

        public FriendRequestEmptyItem (
            string title,
            string subtitle,
            string textBtn,
            Action findFriendsAction)
        {
            this.Title = title;
            this.Subtitle = subtitle;
            this.TextBtn = textBtn;
            this.FindFriendsAction = findFriendsAction;
        }

        /// <summary>
        /// Does nothing when no callback was given.
        /// </summary>
        public virtual void FindFriends() => FindFriendsAction?.Invoke();
    }
}
