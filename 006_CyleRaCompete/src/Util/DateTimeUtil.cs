using System;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Date and time helpers for competition defaults and "updated" labels.
    /// </summary>
    public static class DateTimeUtil
    {
        /// <summary>
        /// The next full hour after <paramref name="dateTime"/>; a value already on the hour stays.
        /// </summary>
        public static DateTime RoundDateTimeHour(DateTime dateTime)
        {
            var hour = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0, dateTime.Kind);
            return hour == dateTime ? hour : hour.AddHours(1);
        }

        /// <summary>
        /// The last second of the day of <paramref name="dateTime"/> (23:59:59), keeping its kind.
        /// </summary>
        public static DateTime SetTimeToMidNight(DateTime dateTime)
        {
            return DateTime.SpecifyKind(dateTime.Date.AddDays(1).AddSeconds(-1), dateTime.Kind);
        }

        /// <summary>
        /// "Updated" with the relative day and time of <paramref name="timestamp"/>; empty when there is none.
        /// </summary>
        public static string GetUpdatedAtString(DateTime? timestamp)
        {
            if (timestamp == null)
            {
                return string.Empty;
            }

            var local = timestamp.Value.Kind == DateTimeKind.Utc ? timestamp.Value.ToLocalTime() : timestamp.Value;
            return $"Updated {Cylera.Mobile.Services.Common.Util.DateTimeUtil.GetDateTimeString(local, omitDateWhenUsingRelativeDateText: true)} {local:t}";
        }
    }
}
