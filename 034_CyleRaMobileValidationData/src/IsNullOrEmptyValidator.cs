/*
 * Holds the blank-input rule shared by the string validators. Blank text is either
 * EmptyNullOrBlank or Valid depending on the required flag, and any other text is passed on to the
 * subclass's own check.
 */
namespace CyleRa.Mobile.Validation.Data
{
    public class IsNullOrEmptyValidator : Validator<string>
    {
        public override ValidationReason ValidateValue(string value, bool required, object extras)
        {
            var baseValidation = NullOrEmptyValidation(value, required);

            return baseValidation ?? ValidationReason.Valid;
        }

        /// <summary>
        /// Returns null only when the text is not null, empty or whitespace, which tells the caller
        /// to keep checking.
        /// </summary>
        protected ValidationReason? NullOrEmptyValidation(string value, bool required)
        {
            var nullabilityCheck = string.IsNullOrWhiteSpace(value);

            if (required && nullabilityCheck)
            {
                return ValidationReason.EmptyNullOrBlank;
            }
            else if (!required && nullabilityCheck)
            {
                return ValidationReason.Valid;
            }

            return null;
        }
    }
}
