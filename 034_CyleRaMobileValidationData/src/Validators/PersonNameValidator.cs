/*
 * After the base null check, a name is accepted when every character is a letter, digit, space,
 * apostrophe, period or hyphen.
 */
namespace CyleRa.Mobile.Validation.Data.Validators
{
    using System.Text.RegularExpressions;

    public class PersonNameValidator : IsNullOrEmptyValidator
    {
        /// <summary>
        /// \p{L} admits any Unicode letter, so José passes, while Ann_Lee fails on the underscore.
        /// </summary>
        public static string PersonNameRegex = "^[\\p{L}0-9 '.-]+$";

        public override ValidationReason ValidateValue(string value, bool required = false, dynamic extras = null)
        {
            ValidationReason? nullCheckResult = NullOrEmptyValidation(value, required);
            if (nullCheckResult != null)
            {
                return (ValidationReason)nullCheckResult;
            }

            var re = new Regex(PersonNameRegex);
            return re.Match(value).Success ? ValidationReason.Valid : ValidationReason.Invalid;
        }
    }
}
