/*
 * Checks presence only. Any non-blank country is Valid, and blank input gets the base class's
 * required-dependent result.
 */
namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class CountryValidator : IsNullOrEmptyValidator
    {
        public override ValidationReason ValidateValue(string value, bool required = false, object extras = null)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            return ValidationReason.Valid;
        }
    }
}
