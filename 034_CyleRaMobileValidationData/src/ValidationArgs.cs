/*
 * Carries a field's name, required flag and messages from PerformValidation into
 * Validator.ValidationInit, which uses them to fill the ValidationResult.
 */
namespace CyleRa.Mobile.Validation.Data
{
    public class ValidationArgs
    {
        /// <summary>
        /// The setters are private, so the values are fixed once the constructor sets them.
        /// </summary>
        public string Name { get; private set; }
        public string SuccessMessage { get; private set; }
        public string ErrorMessage { get; private set; }
        public bool IsRequired { get; private set; }
        public string RequiredMessage { get; private set; }

        public ValidationArgs(string name, string successMessage, string errorMessage, bool isRequired, string requiredMessage)
        {
            SuccessMessage = successMessage;
            ErrorMessage = errorMessage;
            IsRequired = isRequired;
            RequiredMessage = requiredMessage;
            Name = name;
        }
    }
}
