/*
 * Validates a card expiry date by year and month, treating the default DateTime as a missing
 * value.
 */
namespace CyleRa.Mobile.Validation.Data.Validators
{
    public class CreditCardExpirationDateValidator : Validator<System.DateTime>
    {
        public override ValidationReason ValidateValue(System.DateTime value, bool required, object extras)
        {
            var nullabilityCheck = value == default(System.DateTime);

            if (required && nullabilityCheck)
            {
                return ValidationReason.EmptyNullOrBlank;
            }
            else if (!required && nullabilityCheck)
            {
                return ValidationReason.Valid;
            }

            var now = System.DateTime.Now;

            // The day is ignored, so any date in the current month is still Valid; only an earlier
            // month or year is Invalid.
            if (value.Year < now.Year || (value.Year == now.Year && value.Month < now.Month))
            {
                return ValidationReason.Invalid;
            }

            return ValidationReason.Valid;
        }
    }
}
