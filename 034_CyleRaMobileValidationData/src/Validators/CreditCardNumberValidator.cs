/*
 * Validates a card number by removing runs of whitespace and hyphens and passing the remaining
 * text to CreditCardHelper.ValidateCard.
 */
namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class CreditCardNumberValidator : IsNullOrEmptyValidator
    {
        public override ValidationReason ValidateValue(string value, bool required, object extras)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            if (baseValidation.HasValue)
            {
                return baseValidation.Value;
            }

            // The helper's parse rejects separators, so "4111 1111-1111 1111" must first become 16
            // bare digits.
            var unformatted = System.Text.RegularExpressions.Regex.Replace(value, @"[\s-]+", "");
            var type = Data.Helpers.CreditCardHelper.ValidateCard(unformatted);

            // Both null, meaning a parse or check-digit failure, and Unsupported count as Invalid.
            return type != null
                && type != Data.Helpers.CreditCardType.Unsupported
                ? ValidationReason.Valid
                : ValidationReason.Invalid;
        }
    }
}
