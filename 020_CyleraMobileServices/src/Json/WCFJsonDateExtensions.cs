using System;
using System.Globalization;
using Cylera.Mobile.Services.Common.Util;

namespace Cylera.Mobile.Services.Json
{
    /// <summary>
    /// WCF JSON dates: "/Date(milliseconds since 1970-01-01 UTC)/".
    /// </summary>
    public static class WCFJsonDateExtensions
    {
        public static string ToWCFJsonDate(this DateTime date)
        {
            var millis = (long)(date - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return "/Date(" + millis.ToString(CultureInfo.InvariantCulture) + ")/";
        }

        /// <summary>
        /// default(DateTime) when the text is not a date.
        /// </summary>
        public static DateTime FromWCFJsonDate(this string text) => DateTimeUtil.ParseDateTime(text) ?? default;
    }
}
