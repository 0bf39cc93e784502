/*
 * Validates a phone number after first stripping every character except ASCII digits, then
 * matching what remains against the pattern.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data
{
    public class PhoneNumberValidator : IsNullOrEmptyValidator
    {
        /// <summary>
        /// Once the input is stripped there is no plus sign, separator or extension text, so group
        /// 1 never matches and the pattern accepts 10 to 19 digits.
        /// </summary>
        public static string PhoneNumberRegex = @"^(\+[ ]?\d{1,3}[ -.]?)?(?:\(\d{3}\)|\d{3})[ -.]?\d{3}[ -.]?\d{4}[ -.]?(?:(?:extension|ext|x)[ ]?)?(?(1)\d{0,6}|\d{0,9})$";

        public override ValidationReason ValidateValue(string value, bool required = false, object extras = null)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            return VerifyPhoneNumber(value) ? ValidationReason.Valid : ValidationReason.Invalid;
        }

        public bool VerifyPhoneNumber(string value)
        {
            // For example, "(555) 123-4567" becomes "5551234567", ten digits, which matches, while
            // "555-1234" leaves seven digits and fails.
            var builder = new StringBuilder();

            // Strips out all junk characters
            foreach (char c in value)
            {
                // Character is number
                if (c >= '0' && c <= '9')
                {
                    builder.Append(c);
                }
            }

            RegexOptions options = RegexOptions.IgnoreCase;

            Regex expression = new Regex(PhoneNumberRegex, options);

            var result = expression.Match(builder.ToString());

            bool phoneNumberIsValid;

            if (result.Success)
                phoneNumberIsValid = true;
            else
                phoneNumberIsValid = false;

            return phoneNumberIsValid;
        }
    }
} 
