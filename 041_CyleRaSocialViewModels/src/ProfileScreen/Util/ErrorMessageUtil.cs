using CyleRa.Social.ViewModels.Utils;
using System.Collections.Generic;

namespace CyleRa.Social.ViewModels.ProfileScreen.Util
{

    /// <summary>
    /// Util for gathering specific error string messages based on any given <see cref="UserProfileField"/>.
    /// </summary>
    public static class ErrorMessageUtil
    {
        #region Fields

        /// <summary>
        /// A string separator placed between any joined error messages.
        /// </summary>
        public const string ErrorSeparator = "\n";

        /// <summary>
        /// A string prefix that is inserted in front of each error message.
        /// </summary>
        public const string ErrorPrefix = "• ";

        #endregion

        #region Getters - Single

        /// <summary>
        /// Based on the given <paramref name="error"/>.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <returns>An error string message; otherwise - an empty string if error is not available.</returns>
        public static string GetErrorMessage(UserProfileField error)
        {
            // Each field maps to exactly one message; a field with no case yields an empty string,
            // and GetErrorDetails drops empty strings, so an unmapped field never shows up in the
            // joined output.
            switch (error)
            {
                case UserProfileField.EmailAddress:
                    return ResourceUtil.InputFieldError(Resource.InputEmailAddress);
                case UserProfileField.Password:
                    return ResourceUtil.InputFieldError(Resource.InputPassword);
                case UserProfileField.Username:
                    return Resource.UsernameInvalidError;
                case UserProfileField.FirstName:
                    return ResourceUtil.InputFieldError(Resource.InputFirstName);
                case UserProfileField.LastName:
                    return ResourceUtil.InputFieldError(Resource.InputLastName);
                case UserProfileField.Gender:
                    return ResourceUtil.InputFieldError(Resource.InputGender);
                case UserProfileField.DateOfBirth:
                    return ResourceUtil.InputFieldError(Resource.InputDateOfBirth);
                case UserProfileField.PhoneNumber:
                    return ResourceUtil.InputFieldError(Resource.InputPhoneNumber);
                // The over-eighteen check is a rule rather than an input, so it returns a fixed
                // sentence instead of the "A valid ... is required." template.
                case UserProfileField.OverEighteen:
                    return Resource.AgeRestrictionError;
                case UserProfileField.AddressLine1:
                    return ResourceUtil.InputFieldError(Resource.InputAddressLine1);
                case UserProfileField.AddressLine2:
                    return ResourceUtil.InputFieldError(Resource.InputAddressLine1);
                case UserProfileField.Country:
                    return ResourceUtil.InputFieldError(Resource.InputCountry);
                case UserProfileField.PostalCode:
                    return ResourceUtil.InputFieldError(Resource.InputPostalCode);
                case UserProfileField.StateOrProvince:
                    return ResourceUtil.InputFieldError(Resource.InputStateProvince);
                case UserProfileField.City:
                    return ResourceUtil.InputFieldError(Resource.InputCity);
                case UserProfileField.Biography:
                    return Resource.AboutMeError;
                case UserProfileField.AverageScore:
                    return Resource.AverageScoreError;
                // Handicap is the only field whose text comes from CommonText rather than
                // Resource.
                case UserProfileField.HandicapIndex:
                    return CommonText.HandicapErrorMessage;
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region Getters - Collections

        /// <summary>
        /// Based on the given <paramref name="errors"/> collection.
        /// </summary>
        /// <param name="errors">The errors.</param>
        /// <returns>An error string message; otherwise - an empty string if no errors are available.</returns>
        public static string GetErrorDetails(IList<UserProfileField> errors)
        {
            // Messages are collected in the order of the input list, so the caller's ordering is
            // the display order.
            IList<string> messages = new List<string>();

            foreach (var error in errors)
            {
                var errorMessage = GetErrorMessage(error);
                // Skipping empty messages keeps a stray bullet with no text out of the result.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    messages.Add(errorMessage);
                }
            }

            return GetErrorDetails(messages);
        }

        /// <summary>
        /// Based on the given <paramref name="messages"/> collection.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <returns>An error string message; otherwise - an empty string if no messages are available.</returns>
        public static string GetErrorDetails(IList<string> messages)
        {
            // The prefix is applied only when it has visible characters; a blank prefix leaves the
            // messages as they are.
            if (!string.IsNullOrWhiteSpace(ErrorPrefix))
            {
                messages = ApplyPrefix(messages, ErrorPrefix);
            }

            // An empty list joins to an empty string. For example, two messages become "• A valid
            // email address is required.\n• Username must contain...".
            return string.Join(ErrorSeparator, messages);
        }

        /// <summary>
        /// Based on the combined <paramref name="messages"/> and <paramref name="errors"/> collections.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="errors">The errors.</param>
        /// <returns>An error string message; otherwise - an empty string if both collections do not have error messages.</returns>
        public static string GetErrorDetails(IList<string> messages, IList<UserProfileField> errors)
        {
            // Each collection is formatted on its own, so both halves already carry the bullet
            // prefix.
            string message = GetErrorDetails(messages);
            string error = GetErrorDetails(errors);

            // Trim strips the separator when one side is empty, so the result has no leading or
            // trailing newline. It also trims whitespace at the outer edges of the messages
            // themselves.
            return $"{message}{ErrorSeparator}{error}".Trim();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// A new list is returned, so the caller's list is never changed.
        /// </summary>
        private static IList<string> ApplyPrefix(IList<string> messages, string prefix)
        {
            var result = new List<string>();
            foreach (string message in messages)
            {
                result.Add($"{prefix}{message}");
            }

            return result;
        }

        #endregion
    }
}
