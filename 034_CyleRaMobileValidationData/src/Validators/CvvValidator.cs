/*
 * Validates a security code as three or four ASCII digits that are not all zero.
 */
using System;
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class CvvValidator : IsNullOrEmptyValidator
    {
        private string CvvRegex { get { return @"^[0-9]{3,4}$"; } }

        public override ValidationReason ValidateValue(string value, bool required, object extras)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            int cvv;

            // Rejects codes such as "000" or "0000", which the pattern alone would accept.
            if (Int32.TryParse(value, out cvv) && cvv == 0)
                return ValidationReason.Invalid;

            var options = RegexOptions.IgnoreCase;

            var expression = new Regex(CvvRegex, options);
            var result = expression.Match(value);

            return result.Success ? ValidationReason.Valid : ValidationReason.Invalid;
        }
    }
}
