/*
 * Marks a property for the lambda-based Validate overloads, which read its ValidatorType, messages
 * and IsRequired.
 */
using System;
using System.Linq.Expressions;

namespace CyleRa.Mobile.Validation.Data
{
    /// <summary>
    /// Only one is allowed per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ValidationAttr : Attribute
    {
        public Type ValidatorType { get; set; }
        public string SuccessMessage { get; set; }
        public string ErrorMessage { get; set; }
        public string RequiredMessage { get; set; }
        public bool IsRequired { get; set; }
        public int Id { get; set; }
    }
}
