/*
 * Validates a username as ASCII letters and digits only, with a length between two static bounds.
 */
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data
{
    public class UsernameValidator : IsNullOrEmptyValidator
    {
        /// <summary>
        /// The bounds are mutable statics, and UsernameRegex is rebuilt on every read, so a change
        /// to them affects all later validations.
        /// </summary>
        public static int UsernameMinLength = 5;
        public static int UsernameMaxLength = 20;

        /// <summary>
        /// Doubled braces yield literal braces around the interpolated bounds; with the defaults
        /// the pattern is ^([a-zA-Z0-9]{5,20})$.
        /// </summary>
        public static string UsernameRegex => $"^([a-zA-Z0-9]{{{UsernameMinLength},{UsernameMaxLength}}})$";

        public override ValidationReason ValidateValue(string value, bool required = false, object extras = null)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            return VerifyUsername(value) ? ValidationReason.Valid : ValidationReason.Invalid;
        }

        public bool VerifyUsername(string value)
        {
            bool usernameIsValid = true;
            var options = RegexOptions.IgnoreCase;

            var expression = new Regex(UsernameRegex, options);

            var result = expression.Match(value);

            if (result.Success)
                usernameIsValid = true;
            else
                usernameIsValid = false;

            return usernameIsValid;
        }
    }
} 
