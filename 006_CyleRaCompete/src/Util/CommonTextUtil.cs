using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Name and text helpers for golfer names shown in lists and avatars.
    /// </summary>
    public static class CommonTextUtil
    {
        /// <summary>
        /// First and last name joined by a space, extra spaces removed; empty when both are missing.
        /// </summary>
        public static string GetName(string firstName, string lastName)
        {
            return DeleteExtraSpaces($"{firstName} {lastName}");
        }

        /// <summary>
        /// Splits a full name at its first space: "Ana Maria Lopez" gives "Ana" and "Maria Lopez".
        /// </summary>
        public static void GetNames(string fullName, out string firstName, out string lastName)
        {
            var name = DeleteExtraSpaces(fullName);
            var space = name.IndexOf(' ');
            firstName = space < 0 ? name : name.Substring(0, space);
            lastName = space < 0 ? string.Empty : name.Substring(space + 1);
        }

        /// <summary>
        /// Up to two upper-case letters: the first letters of the first and last words ("Ana Lopez" gives "AL").
        /// </summary>
        public static string Initials(this string name)
        {
            var words = DeleteExtraSpaces(name).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return string.Empty;
            }

            var initials = words.Length == 1
                ? words[0].Substring(0, 1)
                : words[0].Substring(0, 1) + words[words.Length - 1].Substring(0, 1);
            return initials.ToUpper(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Trims and collapses runs of white space into one space; null gives an empty string.
        /// </summary>
        public static string DeleteExtraSpaces(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? string.Empty : Regex.Replace(text.Trim(), @"\s+", " ");
        }

        /// <summary>
        /// "Ana Lopez" gives "A. Lopez"; a single word is returned capitalized.
        /// </summary>
        public static string GetShortName(string name)
        {
            GetNames(name, out var firstName, out var lastName);
            if (string.IsNullOrEmpty(lastName))
            {
                return Capitalize(firstName);
            }

            return $"{firstName.Substring(0, 1).ToUpper(CultureInfo.CurrentCulture)}. {Capitalize(lastName.Split(' ').First())}";
        }

        /// <summary>
        /// Upper-cases the first letter and keeps the rest as written.
        /// </summary>
        public static string Capitalize(string text)
        {
            return string.IsNullOrEmpty(text)
                ? text ?? string.Empty
                : char.ToUpper(text[0], CultureInfo.CurrentCulture) + text.Substring(1);
        }
    }
}
