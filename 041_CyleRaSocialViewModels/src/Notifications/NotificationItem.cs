using System;

namespace CyleRa.Social.ViewModels.Notifications
{
    /// <summary>
    /// The base notification item.
    /// </summary>
    public class NotificationItem
    {
        /// <summary>
        /// Formats the given time based on the difference between datetime now and the given datetime.
        /// </summary>
        /// <param name="dateTimeOffset">The datetimeoffset object.</param>
        /// <returns>The time ago formatted string.</returns>
        protected virtual string FormatTime(DateTimeOffset dateTimeOffset)
        {
            // A date in the future gives a negative difference, which falls through to "Now".
            TimeSpan difference = DateTimeOffset.Now - dateTimeOffset;

            // Days counts whole days, so anything from 24 to 48 hours ago is "Yesterday", and 50
            // hours ago gives "2d".
            if (difference.Days == 1) return "Yesterday";
            if (difference.Days > 1) return $"{difference.Days}d";
            if (difference.Hours > 0) return $"{difference.Hours}h";
            // Anything up to 5 minutes ago shows as "Now". For example, 6 minutes gives "6 min",
            // while 5 minutes 59 seconds gives "Now".
            if (difference.Minutes > 5) return $"{difference.Minutes} min";
            return "Now";
        }
    }
}
