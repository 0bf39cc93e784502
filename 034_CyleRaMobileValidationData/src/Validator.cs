/*
 * Base class for typed validators. Subclasses decide only the ValidationReason. ValidationInit
 * turns that reason into a ValidationResult, sends it to the optional callback and returns whether
 * the value was Valid.
 */
using System;

namespace CyleRa.Mobile.Validation.Data
{
    public abstract class Validator<T>
    {
        public abstract ValidationReason ValidateValue(T value, bool required, dynamic extras);
        public bool ValidationInit(T obj, ValidationArgs args, Action<ValidationResult> action, dynamic extras)
        {
            var valReason = ValidateValue(obj, args.IsRequired, extras); 

            var valid = valReason == ValidationReason.Valid;

            // Only EmptyNullOrBlank picks RequiredMessage. Any other failure, such as Invalid for
            // "ab" in AddressValidator, picks ErrorMessage. A valid result gets SuccessMessage
            // instead, so at most one message is set.
            var valMsg = !valid ? valReason == ValidationReason.EmptyNullOrBlank ? args.RequiredMessage : args.ErrorMessage : null;
            var successMsg = valid ? args.SuccessMessage : null;

            var valRes = new ValidationResult
            {
                Success = valid,
                SuccessMessage = successMsg,
                ErrorMessage = valMsg,
                IsRequired = args.IsRequired,
                Name = args.Name,
            };
            // The callback runs synchronously before the bool is returned.
            SendValidationResult(action, valRes);
            return valRes.Success;
        }

        protected void SendValidationResult(Action<ValidationResult> action, ValidationResult valRes)
        {
            if (action == null) return;

            action(valRes);
        }
    }
}
