/*
 * Converts Unix-epoch milliseconds to DateTime, parses date text and formats dates for display.
 * ParseDateTime tries the framework parser first and falls back to the /Date(ms)/ pattern, passing
 * its digits to FromMillis. GetDateTimeString builds a "weekday, date" label, putting Today or
 * Tomorrow in place of the weekday when relative text is on.
 */
#region Using Directives

using System;
using System.Text.RegularExpressions;

#endregion

namespace Cylera.Mobile.Services.Common.Util
{
    public static class DateTimeUtil
    {
        public enum Style
        {
            Short,
            Medium,
            Long,
            ShortWithYear,
        }

        /// <summary>
        /// Adds the milliseconds to midnight 1 January 1970 and returns a DateTime of unspecified
        /// kind; 86400000 gives the following midnight.
        /// </summary>
        public static DateTime FromMillis(long millis)
        {
            TimeSpan time = TimeSpan.FromMilliseconds(millis);
            return new DateTime(1970, 1, 1) + time;
        }

        /// <summary>
        /// The pattern is a const, so it already has its value here even though it is declared
        /// below.
        /// </summary>
        private static readonly Regex DATE_TIMESTAMP_REGEX = new Regex(DATE_TIMESTAMP_PATTERN);
        /// <summary>
        /// Matches text such as /Date(1500)/ or /Date(1500+0200)/; group 1 holds the milliseconds
        /// and group 2 the optional offset, which ParseDateTime does not read.
        /// </summary>
        private const string DATE_TIMESTAMP_PATTERN = @"^/Date\((\d+)([+-]\d+)?\)/$";
        private const string POSITIVE_TIME_ZONE_FORMAT = @"\+hhmm";
        private const string NEGATIVE_TIME_ZONE_FORMAT = @"\-hhmm";

        public static DateTime? ParseDateTime(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            DateTime result;
            if (DateTime.TryParse(s, out result))
                return result;

            // Try regex matching.
            var matches = DATE_TIMESTAMP_REGEX.Matches(s);
            if (matches.Count > 0)
            {
                var match = matches[0];
                long millis;
                // A digit run too long for a long fails here, and the method then returns null.
                if (long.TryParse(match.Groups[1].Value, out millis))
                {
                    return FromMillis(millis);
                }
            }
            return null;
        }
        
        public static string GetDateTimeString(DateTime date, Style style = Style.Short, bool useRelativeDateText = true, bool omitDateWhenUsingRelativeDateText = false)
        {
            string day = Style.Medium == style || Style.Long == style ? date.ToString("dddd") : date.ToString("ddd");
            bool useRelative = false;
            if (useRelativeDateText)
            {
                // Drops the time of day, so both checks compare calendar days against the local
                // date.
                date = date.Date;
                var todayDate = DateTime.Today;
                var tomorrowDate = todayDate.AddDays(1);

                if (date == todayDate)
                {
                    day = "Today";
                    useRelative = true;
                }
                else if (date == tomorrowDate)
                {
                    day = "Tomorrow";
                    useRelative = true;
                }
            }

            // Medium and Long spell out the month, Short and ShortWithYear abbreviate it, and only
            // Long and ShortWithYear add the year.
            string dateStr = Style.Medium == style ? date.ToString("MMMM d")
                : Style.Long == style ? date.ToString("MMMM d, yyyy")
                : Style.ShortWithYear == style ? date.ToString("MMM d, yyyy")
                : date.ToString("MMM d");

            if (null == day || null == dateStr)
                return null;
            else
            {
                var result = day + ", " + dateStr;

                if (useRelative && omitDateWhenUsingRelativeDateText)
                {
                    result = day ?? "";
                }
                return result;
            }
        }
    }
}
