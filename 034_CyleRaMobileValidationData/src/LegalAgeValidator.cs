/*
 * Validates a birth date as at least eighteen years old, treating the default DateTime as a
 * missing value.
 */
namespace CyleRa.Mobile.Validation.Data
{
    public class LegalAgeValidator : Validator<System.DateTime>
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

            // Compares against the current local time, including the time of day, minus eighteen
            // years; a later date is Invalid.
            return value > System.DateTime.Now.AddYears(-18) ? ValidationReason.Invalid : ValidationReason.Valid;
        }
    }
} 
