/*
 * Outcome of one validation, passed to the callback.
 */
using System;

namespace CyleRa.Mobile.Validation.Data
{
    public class ValidationResult
    {
        public bool Success { get; set; }
        public string SuccessMessage { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsRequired { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Compares Name to prop with ordinal string equality and throws if Name is null.
        /// </summary>
        public bool Equals(string prop)
        {
            return Name.Equals(prop);
        }
    }
}
