/*
 * Validates an address string: a reason from the inherited null-or-empty check wins, otherwise
 * three or more characters is Valid.
 */
namespace CyleRa.Mobile.Validation.Data
{
    public class AddressValidator : IsNullOrEmptyValidator
    {
        public override ValidationReason ValidateValue(string value, bool required, dynamic extras)
        {
            var nullOrEmptyValid = NullOrEmptyValidation(value, required);

            // For example, "ab" is Invalid and "abc" is Valid.
            return nullOrEmptyValid.HasValue ? nullOrEmptyValid.Value
                             : value.Length > 2 ? ValidationReason.Valid : ValidationReason.Invalid;
        }
    }
}
