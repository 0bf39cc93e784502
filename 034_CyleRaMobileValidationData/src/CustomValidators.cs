/*
 * Extension methods that run a validator on a value and report the outcome. Values can be checked
 * directly, with a validator type and messages given as arguments. A property can also be checked
 * through a lambda that selects it: its ValidationAttr supplies the validator type, messages and
 * required flag, and reflection reads its current value. Both routes end in PerformValidation,
 * which packs the settings into ValidationArgs, creates a fresh validator and returns its
 * ValidationInit result. The optional action receives the full ValidationResult before the bool is
 * returned.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace CyleRa.Mobile.Validation.Data
{
    public static class CustomValidators
    {
        /// <summary>
        /// Here obj itself is the value checked. validatorType must be a Validator&lt;T&gt; for the
        /// static type of obj and have a parameterless constructor, or PerformValidation fails when
        /// creating or casting it.
        /// </summary>
        public static bool Validate<T>(this T obj, Type validatorType,
                            string name, bool isRequired = false, string successMessage = null,
                            string errorMessage = null, string requiredMessage = null, Action<ValidationResult> action=null, dynamic extras=null)
        {
            
            return PerformValidation(obj, validatorType, name, isRequired, successMessage,
                            errorMessage, requiredMessage, action, extras);
        }

        /// <summary>
        /// The four property overloads differ only in passing null for the action, the extras, or
        /// both.
        /// </summary>
        public static bool Validate<T, R>(this T instance, Expression<Func<T, R>> property)
        {
            return ValidateField(instance, property, null, null);
        }

        public static bool Validate<T, R>(this T instance, Expression<Func<T, R>> property, dynamic extras)
        {
           return ValidateField(instance, property, null, extras);            
        }

        public static bool Validate<T, R>(this T instance, Expression<Func<T, R>> property, Action<ValidationResult> action)
        {
            return ValidateField(instance, property, action, null);
        }

        public static bool Validate<T, R>(this T instance, Expression<Func<T, R>> property, Action<ValidationResult> action, dynamic extras)
        {
            return ValidateField(instance, property, action, extras);
        }

        private static bool ValidateField<T, R>(this T instance, Expression<Func<T, R>> property, Action<ValidationResult> action, dynamic extras)
        {
            // Only a plain member access such as x => x.Street is accepted. A body wrapped in a
            // conversion, as when a value-type property is selected as object, is not a
            // MemberExpression and throws here.
            var memberExpression = property.Body as MemberExpression;

            if (memberExpression == null)
                throw new ArgumentException("The provided expression did not point to a property.");

            // Passing false means attributes declared only on a base-class property are not found.
            var customAttributes = memberExpression.Member.GetCustomAttributes(typeof(ValidationAttr), false);

            if (customAttributes == null || !customAttributes.Any())
                throw new ArgumentException("The provided expression did not point to a property('" + memberExpression.Member.Name + "') decorated with an attribute of the type 'ValidationAttr'");

            // ValidationAttr allows one use per property, so First is the only attribute.
            var validatorAttr = (ValidationAttr)customAttributes.First();
           
            var  instaceType = instance.GetType();
            var name = memberExpression.Member.Name;
            // The value is read by name from the runtime type rather than by compiling the lambda,
            // so the property must be public there. The value must also cast to R.
            var value = (R)instaceType.GetRuntimeProperty(name).GetValue(instance);

           // T becomes R here, so the attribute's ValidatorType must be a Validator<R>.
           return CustomValidators.PerformValidation(value, validatorAttr.ValidatorType, name, validatorAttr.IsRequired,
                            validatorAttr.SuccessMessage, validatorAttr.ErrorMessage, validatorAttr.RequiredMessage, action, extras);
        }
        
        /// <summary>
        /// Perform string validations with parameters
        /// </summary>
        /// <typeparam name="T">Type of the value to validate</typeparam>
        /// <param name="obj">Value to validate</param>
        /// <param name="name">name of the property being validated</param>
        /// <param name="isRequired">true if string is required , false otherwise</param>
        /// <param name="successMessage">Message to display if string value string passes validation</param>
        /// <param name="errorMessage">Message to display if invalid string</param>
        /// <param name="requiredMessage">Message to display if isRequired is true and string is empty/null</param>
        private static bool PerformValidation<T>(T obj, Type validatorType, string name, bool isRequired = false, string successMessage = null,
                                        string errorMessage = null, string requiredMessage = null, Action<ValidationResult> action = null, dynamic extras =null)
        {
            // This throws when the attribute left ValidatorType unset or a direct call passed
            // null.
            if(validatorType == null)
            {
                throw new Exception("Undefined [ValidatorType]");
            }

            ValidationArgs args = new ValidationArgs(name, successMessage, errorMessage, isRequired, requiredMessage);
            // A new validator is created on every call, so no state carries over between
            // validations.
            var validator = (Validator<T>)Activator.CreateInstance(validatorType);
            return validator.ValidationInit(obj, args, action, extras);
        }
    }
}
