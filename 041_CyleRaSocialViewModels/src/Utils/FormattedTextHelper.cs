/*
 * Extension helpers that turn profile, location, address and reservation data into display
 * strings. The location helpers trim and case-fix city and state and return null for blank parts
 * so FormatLocation can choose how to join them. The name helpers build full names and one- or
 * two-letter initials, and the remaining helpers handle possessives, capitalising, reservation
 * times and hour offsets.
 */
namespace CyleRa.Social.ViewModels.Utils
{
    using System;
    using System.Text.RegularExpressions;
    using Cylera.Social.Model;
    using CyleRa.Mobile.Models.DataContracts;

    public static class FormattedTextHelper
    {
        /// <summary>
        /// Example: City " seattle " and State "wa" give "Seattle, WA"; a state of "texas" alone
        /// gives "Texas"; when both are blank the result is "-".
        /// </summary>
        public static string FormatLocation(this Location item)
        {
            var city = item.FormatCity();
            var state = item.FormatState();
            if (city != null && state != null)
            {
                return city + ", " + state;
            }
            else if (city == null && state != null)
            {
                return state ?? "";
            }
            else if (city != null && state == null)
            {
                return city ?? "";
            }
            else return "-";
        }

        public static string FormatLocation(this CyleRa.Mobile.Models.DataContracts.Address item)
        {
            // Invariant ToTitleCase leaves words that are already all capitals unchanged, so "main
            // st" becomes "Main St" while a code such as "WA" keeps its case. Null parts format as
            // empty, so the commas remain.
            return string.Format("{0}, {1}, {2} {3}", item.Line1, item.City, item.StateProvinceCode, item.PostalCode).ToTitleCase();
        }

        public static string FormatState(this Location item)
        {
            var state = item?.State?.Trim();

            if (!string.IsNullOrWhiteSpace(state))
            {
                // Two letters or fewer are read as a code and put in capitals ("tx" gives "TX");
                // longer names are title-cased ("texas" gives "Texas").
                if (state.Length > 2)
                {
                    return state.ToTitleCase();
                }
                else return state.ToUpper();
            }
            else return null;
        }

        public static string FormatCity(this Location item)
        {
            var city = item?.City?.Trim();
            if (!string.IsNullOrWhiteSpace(city))
            {
                return city.ToTitleCase();
            }
            else return null;
        }

        /// <summary>
        /// With justName set the last name is dropped. Trim removes the joining space when one part
        /// is missing, and only the first character is capitalised, so "ann" and "lee" give "Ann
        /// lee".
        /// </summary>
        public static string FormatFullName(this ProfileBase item, bool justName = false)
        {
            var first = item?.FirstName ?? string.Empty;
            var last = justName ? string.Empty : item?.LastName ?? string.Empty;

            var name = (first + " " + last).Trim();
            return UppercaseFirst(name);
        }

        /// <summary>
        /// Takes the first letter of each trimmed name, so " ann " and "lee" give "AL", and a
        /// profile with only a last name gives one letter.
        /// </summary>
        public static string FormatNameInitials(this ProfileBase item)
        {
            var first = item?.FirstName?.Trim() ?? string.Empty;
            var last = item?.LastName?.Trim() ?? string.Empty;

            first = first.Length > 0 ? first[0].ToString() : string.Empty;
            last = last.Length > 0 ? last[0].ToString() : string.Empty;

            return (first + last).Trim().ToUpperInvariant();
        }

        /// <summary>
        /// Builds up to two initials from free text, for example "Mary Ann Smith Jr." gives "MS". A
        /// null string makes Regex.Replace throw ArgumentNullException.
        /// </summary>
        public static string FormatNameInitials(this string fullname)
        {
            // Removes punctuation, symbols, control characters and digits, so "Jr." becomes "Jr".
            var ret = Regex.Replace(fullname, @"[\p{P}\p{S}\p{C}\p{N}]+", "");
            // Turns each run of Unicode separators into a single space.
            ret = Regex.Replace(ret, @"\p{Z}+", " ");
            ret = Regex.Replace(ret.Trim(), @"\s+(?:[JS]R|I{1,3}|I[VX]|VI{0,3})$", "", RegexOptions.IgnoreCase);
            // For one to three words this keeps the first letter of the first and of the last
            // word, skipping one middle word: "Mary Ann Smith" gives "MS".
            ret = Regex.Replace(ret, @"^(\p{L})[^\s]*(?:\s+(?:\p{L}+\s+(?=\p{L}))?(?:(\p{L})\p{L}*)?)?$", "$1$2").Trim();
            // Caps the result at two characters.
            if (ret.Length > 2)
            {
                ret = ret.Substring(0, 2);
            }
            return ret.ToUpperInvariant();
        }

        public static string FormatName(this ProfileBase item)
        {
            var name = item?.Name?.Trim() ?? string.Empty;
            return UppercaseFirst(name);
        }

        /// <summary>
        /// Null or empty input gives an empty string; only the first character is changed, so
        /// "mARY" gives "MARY".
        /// </summary>
        public static string UppercaseFirst(this string s)
        {
            // Check for empty string.
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Return char and concat substring.
            return char.ToUpper(s[0]) + s.Substring(1);
        }

        public static string ToTitleCase(this string s) => System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s);

        /// <summary>
        /// A word ending in "s" in any case takes only an apostrophe ("James" gives "James'"); any
        /// other word takes "'s" ("Tom" gives "Tom's").
        /// </summary>
        public static string ToPossessive(this string text) => text.EndsWith("s", StringComparison.InvariantCultureIgnoreCase) ? text += "'" : text += "'s";

        public static ProfileRelationshipType? RelationshipType(this ProfileDetails item)
        {
            return null;
        }

        // Reservation invite format
        public static string FormatCustomReservationInviteDetail(this ReservationInviteDetail reservationInvite)
        {
            // Returns null when the invite or its detail is missing; otherwise the text is the
            // weekday name, abbreviated month and two-digit day, then "at" and a 12-hour time with
            // AM or PM, in the current culture.
            if (reservationInvite?.ReservationDetail == null)
            {
                return null;
            }
            else return $"{reservationInvite.ReservationDetail.Time:dddd, MMM dd} at {reservationInvite.ReservationDetail.Time:h:mm tt}";
        }

        public static DateTimeOffset ConvertDateTimeFromOffset(DateTime date, double hourOffset)
        {
            // The offset comes from the DateTime's Kind: local time for Local or Unspecified, zero
            // for Utc.
            var offSetDate = new DateTimeOffset(date);
            // AddHours moves the instant but keeps that offset, so an offset of 2 gives a time two
            // hours later with the same offset.
            return offSetDate.AddHours(hourOffset);
        }

    }
}
