/*
 * Derives display strings from the names of customers, off-platform contacts and leaderboard
 * entries, and converts between two Gender enums. Name joining, splitting and initials come from
 * CommonTextUtil. The leaderboard overloads prefer the entry's PlayerProfile and fall back to its
 * DisplayName. Most methods tolerate a null receiver, either by passing nulls on or by returning
 * null.
 */
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;

namespace CyleRa.Compete.Services.GraphApi.Util
{
    public static class CustomerBaseExtensions
    {
        public static string GetName(this CustomerBase customerBase)
        {
            // A null customer passes two nulls to CommonTextUtil.GetName, so the result in that
            // case is whatever it returns for missing names.
            return CommonTextUtil.GetName(customerBase?.FirstName, customerBase?.LastName);
        }

        public static string GetName(this OffPlatformContact item)
        {
            return CommonTextUtil.GetName(item?.FirstName, item?.LastName);
        }

        /// <summary>
        /// Does nothing on a null customer; otherwise it overwrites both name fields with the split
        /// of fullName.
        /// </summary>
        public static void SetName(this CustomerBase customerBase, string fullName)
        {
            if (customerBase != null)
            {
                CommonTextUtil.GetNames(fullName, out string firstName, out string lastName);
                customerBase.FirstName = firstName;
                customerBase.LastName = lastName;
            }
        }

        public static string GetInitials(this CustomerBase customerBase)
        {
            if (customerBase == null)
            {
                return null;
            }

            var name = customerBase.GetName();
            // A null from GetName is returned as null rather than handed to Initials.
            return name == null ? null : CommonTextUtil.Initials(name);
        }

        /// <summary>
        /// The entry itself must not be null; only its profile and display name are checked.
        /// </summary>
        public static string GetInitials(this IndividualLeaderBoardEntryBase entry)
        {
            if (entry.PlayerProfile != null)
            {
                return entry.PlayerProfile.GetInitials();
            }

            var name = entry.DisplayName;
            return name == null ? null : CommonTextUtil.Initials(name);
        }

        public static string GetInitials(this OffPlatformContact value)
        {
            if (value == null)
            {
                return null;
            }

            var name = value.GetName();
            return name == null ? null : CommonTextUtil.Initials(name);
        }

        /// <summary>
        /// With both names present, the result is the upper-cased first letter of the first name,
        /// then a dot and a space, then the first space-separated word of the last name run through
        /// Capitalize. For example, "anna" and "lee smith" give "A. " followed by
        /// Capitalize("lee"). If either name is blank, the other one alone goes to
        /// CommonTextUtil.GetShortName.
        /// </summary>
        public static string GetShortName(this CustomerBase customerBase)
        {
            try
            {
                string firstName = customerBase.FirstName;
                firstName = CommonTextUtil.DeleteExtraSpaces(firstName);

                string lastName = customerBase.LastName;
                lastName = CommonTextUtil.DeleteExtraSpaces(lastName);


                if (string.IsNullOrWhiteSpace(lastName))
                {
                    return CommonTextUtil.GetShortName(firstName);
                }
                else if (string.IsNullOrWhiteSpace(firstName))
                {
                    return CommonTextUtil.GetShortName(lastName);
                }

                string firstInitial = firstName.Trim().Substring(0, 1).ToUpper();
                string lastNameFirst = lastName.Split(' ').FirstOrDefault().Trim();
                lastNameFirst = CommonTextUtil.Capitalize(lastNameFirst);

                return $"{firstInitial}. {lastNameFirst}";
            }
            catch
            {
                // Any exception, including the NullReferenceException from a null customer, falls
                // back to shortening the full name. GetName's null checks let this fallback run
                // even with a null receiver.
                return CommonTextUtil.GetShortName(customerBase.GetName());
            }
        }

        /// <summary>
        /// Same steps and fallback as the CustomerBase overload, applied to an off-platform
        /// contact's names.
        /// </summary>
        public static string GetShortName(this OffPlatformContact value)
        {
            try
            {
                string firstName = value.FirstName;
                firstName = CommonTextUtil.DeleteExtraSpaces(firstName);

                string lastName = value.LastName;
                lastName = CommonTextUtil.DeleteExtraSpaces(lastName);


                if (string.IsNullOrWhiteSpace(lastName))
                {
                    return CommonTextUtil.GetShortName(firstName);
                }
                else if (string.IsNullOrWhiteSpace(firstName))
                {
                    return CommonTextUtil.GetShortName(lastName);
                }

                string firstInitial = firstName.Trim().Substring(0, 1).ToUpper();
                string lastNameFirst = lastName.Split(' ').FirstOrDefault().Trim();
                lastNameFirst = CommonTextUtil.Capitalize(lastNameFirst);

                return $"{firstInitial}. {lastNameFirst}";
            }
            catch
            {
                return CommonTextUtil.GetShortName(value.GetName());
            }
        }

        /// <summary>
        /// As with GetInitials for entries, the profile wins and a missing DisplayName yields null.
        /// </summary>
        public static string GetShortName(this IndividualLeaderBoardEntryBase entry)
        {
            if (entry.PlayerProfile != null)
            {
                return entry.PlayerProfile.GetShortName();
            }

            var name = entry.DisplayName;
            return name == null ? null : CommonTextUtil.GetShortName(name);
        }

        /// <summary>
        /// Values outside the three named members give an empty string rather than an exception.
        /// </summary>
        public static string GetGenderName(this Gender gender)
        {
            switch (gender)
            {
                case Gender.Male:
                    return "Male";
                case Gender.Female:
                    return "Female";
                case Gender.Undefined:
                    return "Undefined";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Every value except Female, including Undefined, maps to Male, so Undefined is lost in a
        /// round trip.
        /// </summary>
        public static CyleRa.Mobile.Models.Enumerations.Gender ToGender(this Gender gender)
        {
            switch (gender)
            {
                case Gender.Male:
                    return CyleRa.Mobile.Models.Enumerations.Gender.Male;
                case Gender.Female:
                    return CyleRa.Mobile.Models.Enumerations.Gender.Female;
                default:
                    return CyleRa.Mobile.Models.Enumerations.Gender.Male;
            }
        }

        /// <summary>
        /// Likewise, any value other than Female maps to Male.
        /// </summary>
        public static Gender ToGender(this CyleRa.Mobile.Models.Enumerations.Gender gender)
        {
            switch (gender)
            {
                case CyleRa.Mobile.Models.Enumerations.Gender.Male:
                    return Gender.Male;
                case CyleRa.Mobile.Models.Enumerations.Gender.Female:
                    return Gender.Female;
                default:
                    return Gender.Male;
            }
        }
    }
}
