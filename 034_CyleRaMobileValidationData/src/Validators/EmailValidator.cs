/*
 * Validates an email address with one anchored regular expression after the shared blank-input
 * check.
 */
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class EmailValidator : IsNullOrEmptyValidator
    {
        public const string EmailRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

        public override ValidationReason ValidateValue(string value, bool required = false, object extras = null)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            return VerifyEmail(value) ? ValidationReason.Valid : ValidationReason.Invalid;
        }

        public bool VerifyEmail(string value)
        {
            bool emailIsValid;

            var options = RegexOptions.IgnoreCase;

            var expression = new Regex(EmailRegex, options);

            var result = expression.Match(value);

            if (result.Success)
                emailIsValid = true;
            else
                emailIsValid = false;

            return emailIsValid;
        }
    }
} 
