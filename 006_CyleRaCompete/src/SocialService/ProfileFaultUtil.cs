/*
 * Maps a backend fault to the profile field to highlight: GetCustomerField for the customer's
 * account fields, GetSocialField for the golf profile fields. Both return null when no field fits.
 * Both search the message with plain, case-sensitive Contains, so the caller must pass it already
 * lower-cased.
 */
using CyleRa.Mobile.Models.WebFaults;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Compete.SocialService
{
    /// <summary>
    /// Finds the profile field a backend fault is about: field-specific codes first, then the
    /// field's name in a RequestDataInvalid or FieldTooShort message (checked in a fixed order, the
    /// first match wins).
    /// </summary>
    public static class ProfileFaultUtil
    {
        /// <summary>
        /// Field-specific codes return without reading the message, so a null message is fine for
        /// them, while the three generic codes need a non-null message. For example,
        /// RequestDataInvalid with "email address is invalid" gives EmailAddress, because email is
        /// checked before address.
        /// </summary>
        public static UserProfileField? GetCustomerField(ErrorCode code, string messageLower)
        {
            switch (code)
            {
                case ErrorCode.CityInvalid:
                    return UserProfileField.City;
                case ErrorCode.CouldNotFindZipCode:
                    return UserProfileField.PostalCode;
                case ErrorCode.InvalidAddressState:
                case ErrorCode.CountryStateNotFound:
                    return UserProfileField.StateOrProvince;
                case ErrorCode.RequestDataInvalid:
                case ErrorCode.FieldTooShort:
                case ErrorCode.InvalidInput:
                    break;
                default:
                    return null;
            }

            if (messageLower.Contains("first name")) return UserProfileField.FirstName;
            if (messageLower.Contains("last name")) return UserProfileField.LastName;
            if (messageLower.Contains("username")) return UserProfileField.Username;
            if (messageLower.Contains("email")) return UserProfileField.EmailAddress;
            if (messageLower.Contains("phone")) return UserProfileField.PhoneNumber;
            if (messageLower.Contains("birth")) return UserProfileField.DateOfBirth;
            if (messageLower.Contains("gender")) return UserProfileField.Gender;
            if (messageLower.Contains("address")) return UserProfileField.AddressLine1;
            if (messageLower.Contains("city")) return UserProfileField.City;
            if (messageLower.Contains("postal") || messageLower.Contains("zip")) return UserProfileField.PostalCode;
            // State comes before country, so "country state not found" under a generic code gives
            // StateOrProvince.
            if (messageLower.Contains("state") || messageLower.Contains("province")) return UserProfileField.StateOrProvince;
            if (messageLower.Contains("country")) return UserProfileField.Country;
            return null;
        }

        /// <summary>
        /// Only the three generic codes are searched; every other code, including the
        /// field-specific ones, gives null. For example, "average score too short" with
        /// FieldTooShort gives AverageScore.
        /// </summary>
        public static UserProfileField? GetSocialField(ErrorCode code, string messageLower)
        {
            if (code != ErrorCode.RequestDataInvalid && code != ErrorCode.FieldTooShort && code != ErrorCode.InvalidInput)
            {
                return null;
            }

            if (messageLower.Contains("biography") || messageLower.Contains("bio")) return UserProfileField.Biography;
            if (messageLower.Contains("handicap")) return UserProfileField.HandicapIndex;
            if (messageLower.Contains("average")) return UserProfileField.AverageScore;
            if (messageLower.Contains("skill")) return UserProfileField.SkillLevel;
            if (messageLower.Contains("frequency")) return UserProfileField.GolfFrequency;
            return null;
        }
    }
}
