/*
 * Accepts a city name made of letters from any script, with single hyphens or whitespace
 * characters between words. Blank input gets the base class's result before the pattern runs.
 */
using System.Text.RegularExpressions;

namespace CyleRa.Mobile.Validation.Data
{
    public class CityNameValidator : IsNullOrEmptyValidator
    {
        public override ValidationReason ValidateValue(string value, bool required = false, object extras = null)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            var reg = new Regex(CityNameRegex);

            var match = reg.Match(value);

            return match.Success ? ValidationReason.Valid : ValidationReason.Invalid;
        }


        /// <summary>
        /// For example, "Saint-Denis" and "New York" match, while "St. Louis" fails because of the
        /// period.
        /// </summary>
        public static string CityNameRegex = @"^\p{L}+(?:[-\s]\p{L}+)*$";
    }
}
