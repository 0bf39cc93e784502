/*
 * Checks a state field that depends on a country code passed in extras; the only test applied to
 * the value itself is whether it is empty.
 */
using CyleRa.Mobile.Validation.Data.Validators;
using Cylera.Mobile.Validation.Data.Validation.Helpers;

namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class StateValidator : IsNullOrEmptyValidator
    {
        public override ValidationReason ValidateValue(string value, bool required, dynamic extras)
        {
            // A null code skips straight to the emptiness check.
            string countryCode = extras;
            if (countryCode != null)
            {
                // A code that ParseEnum maps to NONE needs no state, so even a blank value is
                // Valid, whatever required says.
                if (EnumExtensions.ParseEnum<CountriesWithState>(countryCode) == CountriesWithState.NONE)
                {
                    return ValidationReason.Valid;
                }
            }

            ValidationReason? nullCheckResult = NullOrEmptyValidation(value, required);
            if (nullCheckResult != null)
            {
                return (ValidationReason)nullCheckResult;
            }

            // Any non-empty value passes, and its content is never compared with the country.
            return ValidationReason.Valid;
        }
    }
}
