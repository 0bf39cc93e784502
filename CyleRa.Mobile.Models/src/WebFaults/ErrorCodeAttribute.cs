using System;

namespace CyleRa.Mobile.Models.WebFaults
{
    /// <summary>
    /// Gives an <see cref="ErrorCode"/> member its human-readable description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ErrorCodeAttribute : Attribute
    {
        public string Description { get; }

        public ErrorCodeAttribute(string description)
        {
            Description = description;
        }
    }
}
